-- OffTechNorthSea.sql: offshore technical database of region North Sea, in plain SQL text,
-- written by make_sql.py from the program's callers (each data item and table it looks up
-- has a row with a plain value). The OleDb stand-in (stubs/OleDb) builds the SQLite database from
-- this text the first time the program opens the file.

CREATE TABLE TechnicalData (DataID INT PRIMARY KEY, enumName TEXT, DataValue DOUBLE, UnitTypeID INT, UnitID INT, DataPointer TEXT, IsCurrency BIT);
INSERT INTO TechnicalData VALUES
(1, 'ADDNLBargeMobilisation', 1, 22000, 6020, NULL, 0),
(2, 'ADDNLDSVMob', 1, 22000, 6020, NULL, 0),
(3, 'ADDNLDredgeVesselMobilisation', 1, 22000, 6020, NULL, 0),
(4, 'ADDNLInstallationAirPreMobDemand', 1, 22000, 6020, NULL, 0),
(5, 'ADDNLInstallationAirPreMobRisers', 1, 22000, 6030, NULL, 0),
(6, 'ADDNLInstallationMobRisers', 1, 22000, 6030, NULL, 0),
(20, 'ArmFlowRateMax', NULL, 0, 0, 'ArmFlowRateMax', 0),
(26, 'BULK_TerminalControlAndCommsElectrical', 1, 0, 0, NULL, 0),
(27, 'BULK_TerminalControlAndCommsInstruments', 1, 0, 0, NULL, 0),
(28, 'BULK_TerminalControlAndCommsOthers', 1, 0, 0, NULL, 0),
(29, 'BULK_TerminalControlAndCommsPiping', 1, 0, 0, NULL, 0),
(30, 'BULK_TerminalControlAndCommsSteelworks', 1, 0, 0, NULL, 0),
(31, 'BULK_TerminalLiquidMeteringElectrical', 1, 0, 0, NULL, 0),
(32, 'BULK_TerminalLiquidMeteringInstruments', 1, 0, 0, NULL, 0),
(33, 'BULK_TerminalLiquidMeteringOthers', 1, 0, 0, NULL, 0),
(34, 'BULK_TerminalLiquidMeteringPiping', 1, 0, 0, NULL, 0),
(35, 'BULK_TerminalLiquidMeteringSteelworks', 1, 0, 0, NULL, 0),
(36, 'BULK_TerminalMarineLoadingElectrical', 1, 0, 0, NULL, 0),
(37, 'BULK_TerminalMarineLoadingInstruments', 1, 0, 0, NULL, 0),
(38, 'BULK_TerminalMarineLoadingOthers', 1, 0, 0, NULL, 0),
(39, 'BULK_TerminalMarineLoadingPiping', 1, 0, 0, NULL, 0),
(40, 'BULK_TerminalMarineLoadingSteelworks', 1, 0, 0, NULL, 0),
(41, 'BULK_TerminalPowerBatterySystemElectrical', 1, 0, 0, NULL, 0),
(42, 'BULK_TerminalPowerBatterySystemInstruments', 1, 0, 0, NULL, 0),
(43, 'BULK_TerminalPowerBatterySystemOthers', 1, 0, 0, NULL, 0),
(44, 'BULK_TerminalPowerBatterySystemPiping', 1, 0, 0, NULL, 0),
(45, 'BULK_TerminalPowerBatterySystemSteelworks', 1, 0, 0, NULL, 0),
(46, 'BULK_TerminalPowerDistributionElectrical', 1, 0, 0, NULL, 0),
(47, 'BULK_TerminalPowerDistributionInstruments', 1, 0, 0, NULL, 0),
(48, 'BULK_TerminalPowerDistributionOthers', 1, 0, 0, NULL, 0),
(49, 'BULK_TerminalPowerDistributionPiping', 1, 0, 0, NULL, 0),
(50, 'BULK_TerminalPowerDistributionSteelworks', 1, 0, 0, NULL, 0),
(51, 'BULK_TerminalPowerEmergencyElectrical', 1, 0, 0, NULL, 0),
(52, 'BULK_TerminalPowerEmergencyInstruments', 1, 0, 0, NULL, 0),
(53, 'BULK_TerminalPowerEmergencyOthers', 1, 0, 0, NULL, 0),
(54, 'BULK_TerminalPowerEmergencyPiping', 1, 0, 0, NULL, 0),
(55, 'BULK_TerminalPowerEmergencySteelworks', 1, 0, 0, NULL, 0),
(56, 'BULK_TerminalPowerGenerationElectrical', 1, 0, 0, NULL, 0),
(57, 'BULK_TerminalPowerGenerationInstruments', 1, 0, 0, NULL, 0),
(58, 'BULK_TerminalPowerGenerationOthers', 1, 0, 0, NULL, 0),
(59, 'BULK_TerminalPowerGenerationPiping', 1, 0, 0, NULL, 0),
(60, 'BULK_TerminalPowerGenerationSteelworks', 1, 0, 0, NULL, 0),
(61, 'BULK_TerminalPowerUPSElectrical', 1, 0, 0, NULL, 0),
(62, 'BULK_TerminalPowerUPSInstruments', 1, 0, 0, NULL, 0),
(63, 'BULK_TerminalPowerUPSOthers', 1, 0, 0, NULL, 0),
(64, 'BULK_TerminalPowerUPSPiping', 1, 0, 0, NULL, 0),
(65, 'BULK_TerminalPowerUPSSteelworks', 1, 0, 0, NULL, 0),
(66, 'BULK_TerminalPumpingGasolinesElectrical', 1, 0, 0, NULL, 0),
(67, 'BULK_TerminalPumpingGasolinesInstruments', 1, 0, 0, NULL, 0),
(68, 'BULK_TerminalPumpingGasolinesOthers', 1, 0, 0, NULL, 0),
(69, 'BULK_TerminalPumpingGasolinesPiping', 1, 0, 0, NULL, 0),
(70, 'BULK_TerminalPumpingGasolinesSteelworks', 1, 0, 0, NULL, 0),
(71, 'BULK_TerminalPumpingLPGElectrical', 1, 0, 0, NULL, 0),
(72, 'BULK_TerminalPumpingLPGInstruments', 1, 0, 0, NULL, 0),
(73, 'BULK_TerminalPumpingLPGOthers', 1, 0, 0, NULL, 0),
(74, 'BULK_TerminalPumpingLPGPiping', 1, 0, 0, NULL, 0),
(75, 'BULK_TerminalPumpingLPGSteelworks', 1, 0, 0, NULL, 0),
(76, 'BULK_TerminalPumpingNGLElectrical', 1, 0, 0, NULL, 0),
(77, 'BULK_TerminalPumpingNGLInstruments', 1, 0, 0, NULL, 0),
(78, 'BULK_TerminalPumpingNGLOthers', 1, 0, 0, NULL, 0),
(79, 'BULK_TerminalPumpingNGLPiping', 1, 0, 0, NULL, 0),
(80, 'BULK_TerminalPumpingNGLSteelworks', 1, 0, 0, NULL, 0),
(81, 'BULK_TerminalPumpingOilElectrical', 1, 0, 0, NULL, 0),
(82, 'BULK_TerminalPumpingOilInstruments', 1, 0, 0, NULL, 0),
(83, 'BULK_TerminalPumpingOilOthers', 1, 0, 0, NULL, 0),
(84, 'BULK_TerminalPumpingOilPiping', 1, 0, 0, NULL, 0),
(85, 'BULK_TerminalPumpingOilSteelworks', 1, 0, 0, NULL, 0),
(86, 'BULK_TerminalRailLoadingElectrical', 1, 0, 0, NULL, 0),
(87, 'BULK_TerminalRailLoadingInstruments', 1, 0, 0, NULL, 0),
(88, 'BULK_TerminalRailLoadingOthers', 1, 0, 0, NULL, 0),
(89, 'BULK_TerminalRailLoadingPiping', 1, 0, 0, NULL, 0),
(90, 'BULK_TerminalRailLoadingSteelworks', 1, 0, 0, NULL, 0),
(91, 'BULK_TerminalRoadLoadingElectrical', 1, 0, 0, NULL, 0),
(92, 'BULK_TerminalRoadLoadingInstruments', 1, 0, 0, NULL, 0),
(93, 'BULK_TerminalRoadLoadingOthers', 1, 0, 0, NULL, 0),
(94, 'BULK_TerminalRoadLoadingPiping', 1, 0, 0, NULL, 0),
(95, 'BULK_TerminalRoadLoadingSteelworks', 1, 0, 0, NULL, 0),
(96, 'BULK_TerminalStorageAtmosphericElectrical', 1, 0, 0, NULL, 0),
(97, 'BULK_TerminalStorageAtmosphericInstruments', 1, 0, 0, NULL, 0),
(98, 'BULK_TerminalStorageAtmosphericOthers', 1, 0, 0, NULL, 0),
(99, 'BULK_TerminalStorageAtmosphericPiping', 1, 0, 0, NULL, 0),
(100, 'BULK_TerminalStorageAtmosphericSteelworks', 1, 0, 0, NULL, 0),
(101, 'BULK_TerminalStoragePressurisedElectrical', 1, 0, 0, NULL, 0),
(102, 'BULK_TerminalStoragePressurisedInstruments', 1, 0, 0, NULL, 0),
(103, 'BULK_TerminalStoragePressurisedOthers', 1, 0, 0, NULL, 0),
(104, 'BULK_TerminalStoragePressurisedPiping', 1, 0, 0, NULL, 0),
(105, 'BULK_TerminalStoragePressurisedSteelworks', 1, 0, 0, NULL, 0),
(106, 'BULK_TerminalUtilities_ChemicalInjectionAndStorage_Electrical', 1, 0, 0, NULL, 0),
(107, 'BULK_TerminalUtilities_ChemicalInjectionAndStorage_Instruments', 1, 0, 0, NULL, 0),
(108, 'BULK_TerminalUtilities_ChemicalInjectionAndStorage_Others', 1, 0, 0, NULL, 0),
(109, 'BULK_TerminalUtilities_ChemicalInjectionAndStorage_Piping', 1, 0, 0, NULL, 0),
(110, 'BULK_TerminalUtilities_ChemicalInjectionAndStorage_Steelworks', 1, 73000, 50000, NULL, 0),
(111, 'BULK_TerminalUtilities_ClosedDrains_Electrical', 1, 0, 0, NULL, 0),
(112, 'BULK_TerminalUtilities_ClosedDrains_Instruments', 1, 0, 0, NULL, 0),
(113, 'BULK_TerminalUtilities_ClosedDrains_Others', 1, 0, 0, NULL, 0),
(114, 'BULK_TerminalUtilities_ClosedDrains_Piping', 1, 0, 0, NULL, 0),
(115, 'BULK_TerminalUtilities_ClosedDrains_Steelworks', 1, 0, 0, NULL, 0),
(116, 'BULK_TerminalUtilities_DieselStorage_Electrical', 1, 0, 0, NULL, 0),
(117, 'BULK_TerminalUtilities_DieselStorage_Instruments', 1, 0, 0, NULL, 0),
(118, 'BULK_TerminalUtilities_DieselStorage_Others', 1, 0, 0, NULL, 0),
(119, 'BULK_TerminalUtilities_DieselStorage_Piping', 1, 0, 0, NULL, 0),
(120, 'BULK_TerminalUtilities_DieselStorage_Steelworks', 1, 0, 0, NULL, 0),
(121, 'BULK_TerminalUtilities_Firefighting_Electrical', 1, 0, 0, NULL, 0),
(122, 'BULK_TerminalUtilities_Firefighting_Instruments', 1, 0, 0, NULL, 0),
(123, 'BULK_TerminalUtilities_Firefighting_Others', 1, 0, 0, NULL, 0),
(124, 'BULK_TerminalUtilities_Firefighting_Piping', 1, 0, 0, NULL, 0),
(125, 'BULK_TerminalUtilities_Firefighting_Steelworks', 1, 0, 0, NULL, 0),
(126, 'BULK_TerminalUtilities_FlareAndVent_Electrical', 1, 0, 0, NULL, 0),
(127, 'BULK_TerminalUtilities_FlareAndVent_Instruments', 1, 0, 0, NULL, 0),
(128, 'BULK_TerminalUtilities_FlareAndVent_Others', 1, 0, 0, NULL, 0),
(129, 'BULK_TerminalUtilities_FlareAndVent_Piping', 1, 0, 0, NULL, 0),
(130, 'BULK_TerminalUtilities_FlareAndVent_Steelworks', 1, 0, 0, NULL, 0),
(131, 'BULK_TerminalUtilities_FuelGas_Electrical', 1, 0, 0, NULL, 0),
(132, 'BULK_TerminalUtilities_FuelGas_Instruments', 1, 0, 0, NULL, 0),
(133, 'BULK_TerminalUtilities_FuelGas_Others', 1, 0, 0, NULL, 0),
(134, 'BULK_TerminalUtilities_FuelGas_Piping', 1, 0, 0, NULL, 0),
(135, 'BULK_TerminalUtilities_FuelGas_Steelworks', 1, 0, 0, NULL, 0),
(136, 'BULK_TerminalUtilities_InertGas_Electrical', 1, 0, 0, NULL, 0),
(137, 'BULK_TerminalUtilities_InertGas_Instruments', 1, 0, 0, NULL, 0),
(138, 'BULK_TerminalUtilities_InertGas_Others', 1, 0, 0, NULL, 0),
(139, 'BULK_TerminalUtilities_InertGas_Piping', 1, 0, 0, NULL, 0),
(140, 'BULK_TerminalUtilities_InertGas_Steelworks', 1, 0, 0, NULL, 0),
(141, 'BULK_TerminalUtilities_InstrumentAndPlantAir_Electrical', 1, 0, 0, NULL, 0),
(142, 'BULK_TerminalUtilities_InstrumentAndPlantAir_Instruments', 1, 0, 0, NULL, 0),
(143, 'BULK_TerminalUtilities_InstrumentAndPlantAir_Others', 1, 0, 0, NULL, 0),
(144, 'BULK_TerminalUtilities_InstrumentAndPlantAir_Piping', 1, 0, 0, NULL, 0),
(145, 'BULK_TerminalUtilities_InstrumentAndPlantAir_Steelworks', 1, 0, 0, NULL, 0),
(146, 'BULK_TerminalUtilities_OpenDrains_Electrical', 1, 0, 0, NULL, 0),
(147, 'BULK_TerminalUtilities_OpenDrains_Instruments', 1, 0, 0, NULL, 0),
(148, 'BULK_TerminalUtilities_OpenDrains_Others', 1, 0, 0, NULL, 0),
(149, 'BULK_TerminalUtilities_OpenDrains_Piping', 1, 0, 0, NULL, 0),
(150, 'BULK_TerminalUtilities_OpenDrains_Steelworks', 1, 0, 0, NULL, 0),
(151, 'BULK_TerminalUtilities_Other_Electrical', 1, 0, 0, NULL, 0),
(152, 'BULK_TerminalUtilities_Other_Instruments', 1, 0, 0, NULL, 0),
(153, 'BULK_TerminalUtilities_Other_Others', 1, 0, 0, NULL, 0),
(154, 'BULK_TerminalUtilities_Other_Piping', 1, 0, 0, NULL, 0),
(155, 'BULK_TerminalUtilities_Other_Steelworks', 1, 0, 0, NULL, 0),
(156, 'BULK_TerminalUtilities_PlantSteam_Electrical', 1, 0, 0, NULL, 0),
(157, 'BULK_TerminalUtilities_PlantSteam_Instruments', 1, 0, 0, NULL, 0),
(158, 'BULK_TerminalUtilities_PlantSteam_Others', 1, 0, 0, NULL, 0),
(159, 'BULK_TerminalUtilities_PlantSteam_Piping', 1, 0, 0, NULL, 0),
(160, 'BULK_TerminalUtilities_PlantSteam_Steelworks', 1, 0, 0, NULL, 0),
(161, 'BULK_TerminalUtilities_PlantWater_Electrical', 1, 0, 0, NULL, 0),
(162, 'BULK_TerminalUtilities_PlantWater_Instruments', 1, 0, 0, NULL, 0),
(163, 'BULK_TerminalUtilities_PlantWater_Others', 1, 0, 0, NULL, 0),
(164, 'BULK_TerminalUtilities_PlantWater_Piping', 1, 0, 0, NULL, 0),
(165, 'BULK_TerminalUtilities_PlantWater_Steelworks', 1, 0, 0, NULL, 0),
(167, 'BargeMobDemobTimeWithPersonnel', 1, 22000, 6030, NULL, 0),
(168, 'BargeTowTransportTimeMobDemob_day', 1, 22000, 6030, NULL, 0),
(169, 'BargeTowTransportTimePerKnot_day_kn', 1, 0, 0, NULL, 0),
(170, 'BlastWallDecommMhrs', 1, 31000, 13020, NULL, 0),
(171, 'BlastWallRemovalMhrs', 1, 31000, 13020, NULL, 0),
(172, 'BoeCondensateEquivalent', 1, 0, 0, NULL, 0),
(173, 'BoeGasEquivalent', 1, 0, 0, NULL, 0),
(174, 'BoeOilEquivalent', 1, 0, 0, NULL, 0),
(181, 'CO2EmissionsFromOffshoreAviationFuel', 1, 0, 0, NULL, 0),
(182, 'CO2EmissionsFromOffshoreDieselFuel', 1, 0, 0, NULL, 0),
(187, 'CableSystemWt', 1, 0, 0, NULL, 0),
(189, 'CardUserDefineCertificationCostPercent', 1, 0, 0, NULL, 0),
(190, 'CardUserDefineCertificationCostPercent_DefaultTypes', 1, 0, 0, NULL, 0),
(192, 'CardUserDefineEquipmentCostFreightPercent', 1, 0, 0, NULL, 0),
(193, 'CardUserDefineEquipmentCostFreightPercent_DefaultTypes', 1, 0, 0, NULL, 0),
(194, 'CardUserDefineInsuranceCostPercent', 1, 0, 0, NULL, 0),
(195, 'CardUserDefineInsuranceCostPercent_DefaultTypes', 1, 0, 0, NULL, 0),
(196, 'CardUserDefineMaterialCostFreightPercent', 1, 0, 0, NULL, 0),
(197, 'CardUserDefineMaterialCostFreightPercent_DefaultTypes', 1, 0, 0, NULL, 0),
(200, 'CargoBargeTransportTimeMobDemob_day', 1, 22000, 6030, NULL, 0),
(201, 'CargoBargeTransportTimePerKnot_day_kn', 1, 0, 0, NULL, 0),
(204, 'ChemicalDosageTopsideOilProcessing', NULL, 0, 0, 'tblUtilitiesChemicalInjection', 0),
(205, 'ChemicalDosageTopsideOther', NULL, 38000, 21000, 'tblUtilitiesChemicalInjection', 0),
(206, 'ChemicalDosageTopsideSubsea', NULL, 0, 0, 'tblUtilitiesChemicalInjection', 0),
(207, 'ChemicalDosageTopsideWaterInjection', NULL, 0, 0, 'tblUtilitiesChemicalInjection', 0),
(209, 'ChemicalInjection_StorageTables', NULL, 0, 0, 'TabTFSafety', 0),
(229, 'CommsControlDecommMhrs', 1, 31000, 13020, NULL, 0),
(230, 'CommsControlRemovalMhrs', 1, 31000, 13020, NULL, 0),
(240, 'CondensateShuttleLoadingLimit', 1, 35000, 17150, NULL, 0),
(306, 'ConstructionSupportVesselFuelConsumption', 1, 32000, 15050, NULL, 0),
(308, 'ControlCentre_Size_te_Item', NULL, 0, 0, 'tblTFMassCCS', 0),
(322, 'CostDatabaseLookupTableSubseaDistributionUnitConnectorScaleConnectorCount', 1, 0, 0, NULL, 0),
(323, 'CostDatabaseLookupTableSubseaDistributionUnitConnectorScaleImport', 1, 0, 0, NULL, 0),
(345, 'CostDecommCsvDaily', 1, 0, 0, NULL, 0),
(346, 'CostDecommDsvDaily', 1, 0, 0, NULL, 0),
(357, 'CostInsuranceAsPercentage', 1, 0, 0, NULL, 0),
(362, 'CostJ5BargeSpreadLong', 1, 0, 0, NULL, 0),
(366, 'CostJ5BargeTransSpreadTow', 1, 0, 0, NULL, 0),
(383, 'CostJ5RigCostRate', 1, 0, 0, NULL, 0),
(395, 'CostScrapCRA20Inch', 1, 0, 0, NULL, 0),
(396, 'CostScrapCarbonSteel20Inch', 1, 0, 0, NULL, 0),
(397, 'CostScrapFibreGlassRatePerKg', 1, 0, 0, NULL, 0),
(398, 'CostScrapMetalCarcassRatePerKg', 1, 0, 0, NULL, 0),
(399, 'CostScrapReelRatePerKg', 1, 0, 0, NULL, 0),
(400, 'CostScrapStainlessSteel20Inch', 1, 0, 0, NULL, 0),
(456, 'CrewTransferVesselFuelConsumption', 1, 32000, 15050, NULL, 0),
(461, 'CylindricalHullAtShore', 1, 0, 0, NULL, 0),
(462, 'CylindricalHullInShore', 1, 0, 0, NULL, 0),
(463, 'CylindricalHullOffshore', 1, 0, 0, NULL, 0),
(465, 'DCS_Size_te_Item', NULL, 0, 0, 'tblTFMassDCS', 0),
(466, 'DPAToSPATransition', 1, 1000, 1000, NULL, 0),
(671, 'DecommCSVShoreApproachTime', 1, 0, 0, NULL, 0),
(672, 'DecommCSVStartupTravelTime', 1, 0, 0, NULL, 0),
(673, 'DecommCSVSurveyInspectionTime', 1, 0, 0, NULL, 0),
(674, 'DecommCSVTravelTime', 1, 0, 0, NULL, 0),
(675, 'DecommCustomerDefaultSpareDays2', 1, 22000, 6030, NULL, 0),
(676, 'DecommDSVShoreApproachTime', 1, 0, 0, NULL, 0),
(677, 'DecommDSVStartupTravelTime', 1, 0, 0, NULL, 0),
(678, 'DecommDSVSurveyInspectionTime', 1, 0, 0, NULL, 0),
(679, 'DecommDSVTravelTime', 1, 0, 0, NULL, 0),
(680, 'DecommDeployMrtsAndRovsMinimumSurveyDays', 1, 22000, 6030, NULL, 0),
(681, 'DecommDeployMrtsAndRovsSurveyRate', 1, 44000, 26040, NULL, 0),
(682, 'DecommDesignProjectMgmtCostFactor', 1, 1000, 1010, NULL, 0),
(683, 'DecommFlowRateGas', 1, 0, 0, NULL, 0),
(684, 'DecommFlowRateLiquid', 1, 0, 0, NULL, 0),
(685, 'DecommFlowRateWater', 1, 0, 0, NULL, 0),
(686, 'DecommMaximumDailyPipelayLength', 1, 48000, 27010, NULL, 0),
(687, 'DecommMaximumPipelayDays', 1, 22000, 6030, NULL, 0),
(688, 'DecommMaximumPipelayPullIn', 1, 22000, 6030, NULL, 0),
(689, 'DecommMinimumCleanDays', 1, 22000, 6030, NULL, 0),
(690, 'DecommMinimumCustomerTankerDays', 1, 22000, 6030, NULL, 0),
(691, 'DecommMinimumDailyPipelayLength', 1, 48000, 27010, NULL, 0),
(692, 'DecommMinimumPipelayDays', 1, 22000, 6030, NULL, 0),
(693, 'DecommMinimumPipelayPullIn', 1, 22000, 6030, NULL, 0),
(694, 'DecommMobilisationTimeFixedCost', 1, 22000, 6030, NULL, 0),
(695, 'DecommMrtCleanChemicalFactor', 1, 0, 0, NULL, 0),
(696, 'DecommMrtCleanFlushingFactor', 1, 0, 0, NULL, 0),
(697, 'DecommMrtCleanPiggingFactor', 1, 0, 0, NULL, 0),
(698, 'DecommMrtIsoValues', NULL, 0, 0, 'DecommMrtIsoValues', 0),
(699, 'DecommMrtJettingFactor', 1, 0, 0, NULL, 0),
(700, 'DecommMrtJettingIsoValues', NULL, 0, 0, 'DecommMrtJettingIsoValues', 0),
(701, 'DecommProjectMgmtCostFactor', 1, 1000, 1010, NULL, 0),
(702, 'DecommRemotelyOperatedHandlingTool2DescentAscent', 1, 22000, 6030, NULL, 0),
(703, 'DecommRemotelyOperatedHandlingTool2MinimumJettingDays', 1, 22000, 6030, NULL, 0),
(704, 'DecommSlopeInterceptPipelayMaximumDiameter', 1, 1000, 1070, NULL, 0),
(705, 'DecommSlopeInterceptPipelayMinimumDiameter', 1, 1000, 1070, NULL, 0),
(707, 'DefaultAvgAmbientTemperature', 1, 17000, 8010, NULL, 0),
(708, 'DefaultCompTimeDualCellsAlt', 1, 22000, 6030, NULL, 0),
(709, 'DefaultCompTimeDualParallelString', 1, 22000, 6030, NULL, 0),
(710, 'DefaultCompTimeMonoboreDualAlt', 1, 22000, 6030, NULL, 0),
(711, 'DefaultCompTimeSingleScrSwitchToAlt', 1, 22000, 6030, NULL, 0),
(712, 'DefaultCompTimeTieback', 1, 22000, 6030, NULL, 0),
(714, 'DefaultLiquidDensity', 1, 38000, 21000, NULL, 0),
(720, 'DensityOfLNG', 1, 38000, 21000, NULL, 0),
(728, 'DivingSupportVesselFuelConsumption', 1, 32000, 15050, NULL, 0),
(733, 'DrillingDecommMhrs', 1, 31000, 13020, NULL, 0),
(734, 'DrillingFacilities_CBMCUR_Drilling_DepthLimitForMassCalculation', 1, 0, 0, NULL, 0),
(735, 'DrillingFacilities_CBMCUR_Drilling_DerrickBlockDensityConversion', 1, 72000, 49010, NULL, 0),
(736, 'DrillingFacilities_CBMCUR_Drilling_DrillingTime', NULL, 0, 0, 'DrillingFacilities_CBMCUR_Drilling_DrillingTime', 0),
(737, 'DrillingFacilities_CBMCUR_Drilling_MassForFP', NULL, 0, 0, 'DrillingFacilities_CBMCUR_Drilling_MassForFP', 0),
(738, 'DrillingFacilities_CBMCUR_Drilling_MassForTsvFP', NULL, 0, 0, 'DrillingFacilities_CBMCUR_Drilling_MassForTsvFP', 0),
(739, 'DrillingFacilities_CBMCUR_Drilling_MassForWorkover', NULL, 0, 0, 'DrillingFacilities_CBMCUR_Drilling_MassForWorkover', 0),
(740, 'DrillingFacilities_CBMCUR_Drilling_PowerForFP', NULL, 0, 0, 'DrillingFacilities_CBMCUR_Drilling_PowerForFP', 0),
(741, 'DrillingFacilities_CBMCUR_Drilling_PowerForTsvFP', NULL, 0, 0, 'DrillingFacilities_CBMCUR_Drilling_PowerForTsvFP', 0),
(742, 'DrillingFacilities_CBMCUR_Drilling_PowerForWorkover', NULL, 0, 0, 'DrillingFacilities_CBMCUR_Drilling_PowerForWorkover', 0),
(743, 'DrillingFloaterFuelConsumption_PetroCategory10000', 1, 32000, 15050, NULL, 0),
(744, 'DrillingFloaterFuelConsumption_PetroCategory20000', 1, 32000, 15050, NULL, 0),
(745, 'DrillingFloaterFuelConsumption_PetroCategory30000', 1, 32000, 15050, NULL, 0),
(746, 'DrillingFloaterFuelConsumption_PetroCategory5000', 1, 32000, 15050, NULL, 0),
(747, 'DrillingFloaterFuelConsumption_PetroCategoryCrgt30000', 1, 32000, 15050, NULL, 0),
(748, 'DrillingFloaterFuelConsumption_PetroCategoryCrgt30000deepwater', 1, 32000, 15050, NULL, 0),
(749, 'DrillingFloaterFuelConsumption_PetroCategoryCrgt30000deepwaterNG', 1, 32000, 15050, NULL, 0),
(750, 'DrillingRemovalMhrs', 1, 31000, 13020, NULL, 0),
(751, 'DrillingUltraDeepwaterFuelConsumption', 1, 32000, 15050, NULL, 0),
(757, 'ElectricSubmersiblePumpsInstallationTime', 1, 22000, 6030, NULL, 0),
(758, 'ElectricalBuildingsDecommMhrs', 1, 31000, 13020, NULL, 0),
(759, 'ElectricalBuildingsRemovalMhrs', 1, 31000, 13020, NULL, 0),
(774, 'ErosionalVelocity_Ce2', 1, 0, 0, NULL, 0),
(781, 'FacilitiesForSubseaDecommMhrs', 1, 31000, 13020, NULL, 0),
(782, 'FacilitiesForSubseaRemovalMhrs', 1, 31000, 13020, NULL, 0),
(795, 'FlareDecommMhrs', 1, 31000, 13020, NULL, 0),
(796, 'FlareRemovalMhrs', 1, 31000, 13020, NULL, 0),
(797, 'FlareWeights', NULL, 0, 0, 'TabTXFlareWeights', 0),
(801, 'FloaterIntegratedAtShore', 1, 0, 0, NULL, 0),
(802, 'FloaterIntegratedInShore', 1, 0, 0, NULL, 0),
(803, 'FloaterIntegratedOffshore', 1, 0, 0, NULL, 0),
(804, 'FloaterSeparateAtShore', 1, 0, 0, NULL, 0),
(805, 'FloaterSeparateInShore', 1, 0, 0, NULL, 0),
(806, 'FloaterSeparateOffshore', 1, 0, 0, NULL, 0),
(808, 'FreeboardHeight', 1, 1000, 1000, NULL, 0),
(822, 'GBSIntegratedAtShore', 1, 0, 0, NULL, 0),
(823, 'GBSIntegratedInShore', 1, 0, 0, NULL, 0),
(824, 'GBSIntegratedOffshore', 1, 0, 0, NULL, 0),
(825, 'GBSSeparateAtShore', 1, 0, 0, NULL, 0),
(826, 'GBSSeparateInShore', 1, 0, 0, NULL, 0),
(827, 'GBSSeparateOffshore', 1, 0, 0, NULL, 0),
(828, 'GPH_ElectricReboilerLimit', 1, 51000, 31020, NULL, 0),
(831, 'GasCompDecommMhrs', 1, 31000, 13020, NULL, 0),
(832, 'GasCompInjLiftDecommMhrs', 1, 31000, 13020, NULL, 0),
(833, 'GasCompInjLiftRemovalMhrs', 1, 31000, 13020, NULL, 0),
(834, 'GasCompRemovalMhrs', 1, 31000, 13020, NULL, 0),
(845, 'GasENGCostData', 1, 0, 0, NULL, 0),
(846, 'GasEngineDatabase01', 1, 0, 0, NULL, 0),
(847, 'GasEngineDriverAsDefault', 0, 0, 0, NULL, 0),
(848, 'GasInjectPressCurveLower', 1, 18000, 9060, NULL, 0),
(849, 'GasInjectPressCurveUpper', 1, 18000, 9060, NULL, 0),
(851, 'GasMeteringWeights', NULL, 0, 0, 'TabTFMETERINGWEIGHTS', 0),
(853, 'GasProcDecommMhrs', 1, 31000, 13020, NULL, 0),
(854, 'GasProcRemovalMhrs', 1, 31000, 13020, NULL, 0),
(856, 'Gas_Processing', NULL, 0, 0, 'tblMeteringWeights', 0),
(868, 'GwpFromOffshoreCH4', 1, 0, 0, NULL, 0),
(869, 'GwpFromOffshoreCO2', 1, 0, 0, NULL, 0),
(872, 'HLVMobDemob', 1, 0, 0, NULL, 0),
(873, 'HLVTransportTime', 1, 22000, 6030, NULL, 0),
(882, 'HelicopterFuelConsumption', 1, 32000, 15050, NULL, 0),
(883, 'HelicopterSmallFuelConsumption', 1, 32000, 15050, NULL, 0),
(884, 'HippsMinimumFlowlineLength', 1, 1000, 1010, NULL, 0),
(903, 'InstallationVesselType', 1, 0, 0, NULL, 0),
(909, 'InsulationPiPAerogelAPI5LCSCarbonSteelLayRateFactor', 1, 0, 0, NULL, 0),
(910, 'InsulationPiPAerogelAPI5LCSFBESteelLayRateFactor', 1, 0, 0, NULL, 0),
(911, 'InsulationPiPITPAPI5LCSCarbonSteelLayRateFactor', 1, 0, 0, NULL, 0),
(912, 'InsulationPiPITPAPI5LCSFBESteelLayRateFactor', 1, 0, 0, NULL, 0),
(913, 'InsulationPiPITPAPI5LCarbonSteelLayRateFactor', 1, 0, 0, NULL, 0),
(914, 'InsulationPiPITPAPI5LFBESteelLayRateFactor', 1, 0, 0, NULL, 0),
(915, 'InsulationPiPITPAPI5LPolypropyleneSteelLayRateFactor', 1, 0, 0, NULL, 0),
(916, 'InsulationPiPITPAPI5LPolyurethaneSteelLayRateFactor', 1, 0, 0, NULL, 0),
(917, 'InsulationPiPITPAPI5LX60CarbonSteelLayRateFactor', 1, 0, 0, NULL, 0),
(918, 'InsulationPiPITPAPI5LXCarbonSteelLayRateFactor', 1, 0, 0, NULL, 0),
(919, 'InsulationPiPPufAPI5LCarbonSteelLayRateFactor', 1, 0, 0, NULL, 0),
(920, 'InsulationPiPPufAPI5LFBESteelLayRateFactor', 1, 0, 0, NULL, 0),
(921, 'InsulationPiPPufAPI5LPolypropyleneSteelLayRateFactor', 1, 0, 0, NULL, 0),
(922, 'InsulationPiPPufAPI5LPolyurethaneSteelLayRateFactor', 1, 0, 0, NULL, 0),
(923, 'InsulationPiPPufAPI5LX60CarbonSteelLayRateFactor', 1, 0, 0, NULL, 0),
(924, 'InsulationPiPPufAPI5LXCarbonSteelLayRateFactor', 1, 0, 0, NULL, 0),
(925, 'InsulationWetPufAPI5LCSCarbonSteelLayRateFactor', 1, 0, 0, NULL, 0),
(926, 'InsulationWetPufAPI5LCSFBESteelLayRateFactor', 1, 0, 0, NULL, 0),
(927, 'InsulationWetPufAPI5LCarbonSteelLayRateFactor', 1, 0, 0, NULL, 0),
(928, 'InsulationWetPufAPI5LFBESteelLayRateFactor', 1, 0, 0, NULL, 0),
(929, 'InsulationWetPufAPI5LPolypropyleneSteelLayRateFactor', 1, 0, 0, NULL, 0),
(930, 'InsulationWetPufAPI5LPolyurethaneSteelLayRateFactor', 1, 0, 0, NULL, 0),
(931, 'InsulationWetPufAPI5LX60CarbonSteelLayRateFactor', 1, 0, 0, NULL, 0),
(932, 'InsulationWetPufAPI5LXCarbonSteelLayRateFactor', 1, 0, 0, NULL, 0),
(933, 'Insurance', 1, 0, 0, NULL, 0),
(938, 'IntelligentDeviceTransitVesselDiameterMax', 1, 1000, 1070, NULL, 0),
(939, 'IntelligentDeviceTransitVesselDiameterMin', 1, 1000, 1070, NULL, 0),
(940, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationBuildUpMaterialFactor', 1, 0, 0, NULL, 0),
(941, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationClad13CrMaterialFactor', 1, 0, 0, NULL, 0),
(942, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationClad316LMaterialFactor', 1, 0, 0, NULL, 0),
(943, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationClad3Clad8MaterialFactor', 1, 0, 0, NULL, 0),
(944, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationClad625MaterialFactor', 1, 0, 0, NULL, 0),
(945, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationDiverlessConfigFactor', 1, 0, 0, NULL, 0),
(946, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationDuplexMaterialFactor', 1, 0, 0, NULL, 0),
(947, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationEsdvMax', 1, 22000, 6030, NULL, 0),
(948, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationEsdvMin', 1, 22000, 6030, NULL, 0),
(949, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationExportEndFullMetallicEncirclementDiverlessConfigFactor', 1, 0, 0, NULL, 0),
(950, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationExportEndPipeEndFlexibleSealLatchDiverlessConfigFactor', 1, 0, 0, NULL, 0),
(951, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationExportEndPipeEndMetallicSealLatchDiverlessConfigFactor', 1, 0, 0, NULL, 0),
(952, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationInconelOverlayMaterialFactor', 1, 0, 0, NULL, 0),
(953, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationPipeToPipeMax', 1, 0, 0, NULL, 0),
(954, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationPipeToPipeMin', 1, 0, 0, NULL, 0),
(955, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationReceivingEndFullMetallicEncirclementDiverlessConfigFactor', 1, 0, 0, NULL, 0),
(956, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationReceivingEndPipeEndFlexibleSealLatchDiverlessConfigFactor', 1, 0, 0, NULL, 0),
(957, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationReceivingEndPipeEndMetallicSealLatchDiverlessConfigFactor', 1, 0, 0, NULL, 0),
(958, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationSuperDuplexMaterialFactor', 1, 0, 0, NULL, 0),
(959, 'IntelligentDeviceTransitVesselTimeTestCommissionTieInIncPletMax', 1, 22000, 6030, NULL, 0),
(960, 'IntelligentDeviceTransitVesselTimeTestCommissionTieInIncPletMin', 1, 22000, 6030, NULL, 0),
(961, 'IntelligentDeviceTransitVesselTimeTestCommissionTieInMax', 1, 22000, 6030, NULL, 0),
(962, 'IntelligentDeviceTransitVesselTimeTestCommissionTieInMin', 1, 22000, 6030, NULL, 0),
(971, 'JTI60100', 1, 44000, 26080, NULL, 0),
(972, 'JTI60200', 1, 44000, 26030, NULL, 0),
(973, 'JTI60300', 1, 44000, 26030, NULL, 0),
(974, 'JTI60400', 1, 44000, 26030, NULL, 0),
(975, 'JTI60500', 1, 0, 0, NULL, 0),
(976, 'JTI60600', 1, 0, 0, NULL, 0),
(977, 'JTI60700', 1, 22000, 6020, NULL, 0),
(978, 'JacketCompactAtShore', 1, 0, 0, NULL, 0),
(979, 'JacketCompactInShore', 1, 0, 0, NULL, 0),
(980, 'JacketCompactOffshore', 1, 0, 0, NULL, 0),
(981, 'JacketIntegratedAtShore', 1, 0, 0, NULL, 0),
(982, 'JacketIntegratedInShore', 1, 0, 0, NULL, 0),
(983, 'JacketIntegratedOffshore', 1, 0, 0, NULL, 0),
(984, 'JacketSeparateAtShore', 1, 0, 0, NULL, 0),
(985, 'JacketSeparateInShore', 1, 0, 0, NULL, 0),
(986, 'JacketSeparateOffshore', 1, 0, 0, NULL, 0),
(987, 'JackupRigFuelConsumption', 1, 32000, 15050, NULL, 0),
(1003, 'KScrubberDesignFactor', 1, 0, 0, NULL, 0),
(1011, 'LNGDensity', 1, 38000, 21000, NULL, 0),
(1016, 'LNGSeaWaterDensity', 1, 38000, 21000, NULL, 0),
(1018, 'LNGVaporizerExcessAirFactor', 1, 0, 0, NULL, 0),
(1019, 'LNGVaporizerFudgeFactorSeaWaterRate', 1, 0, 0, NULL, 0),
(1020, 'LNGVaporizerHeatDuty', 1, 51000, 31010, NULL, 0),
(1021, 'LNGVaporizerPumpDifferential', 1, 0, 0, NULL, 0),
(1022, 'LNGVaporizerSeaChestPressure', 1, 0, 0, NULL, 0),
(1023, 'LNGVaporizerSeawaterRateForDuty', 1, 32000, 15000, NULL, 0),
(1024, 'LNGVaporizerSubmergedCombustionFootprintRatio', 1, 95000, 63010, NULL, 0),
(1025, 'LNGVaporizerWeights', NULL, 0, 0, 'TabTFLNGVAPORIZERWEIGHTS', 0),
(1034, 'LargeAhtsMobDemobTime', 1, 22000, 6030, NULL, 0),
(1072, 'LngLoadingUnloadingArms', NULL, 0, 0, 'tblRtfLoadingUnloadingArms', 0),
(1077, 'LngMarineInfrastructureDredgingParam', 0, 0, 0, NULL, 0),
(1079, 'LngMarineInfrastructureLngMeteringParameters', NULL, 0, 0, 'tblRtfOnMetering', 0),
(1080, 'LngMarineInfrastructureLngTankerSize', 1, 9000, 16000, NULL, 0),
(1100, 'LookupTableAverageSoilConditionFrameRootPilesWeightColumn', 1, 0, 0, NULL, 0),
(1101, 'LookupTableFrameTrawlPilesWeightColumn', 1, 0, 0, NULL, 0),
(1102, 'LookupTableGoodSoilConditionFrameRootPilesWeightColumn', 1, 0, 0, NULL, 0),
(1103, 'LookupTableMainStructureWeight', NULL, 0, 0, 'LookupTableMainStructureWeight', 0),
(1104, 'LookupTableNumberOfTerminationsColumn', 1, 0, 0, NULL, 0),
(1105, 'LookupTablePoorSoilConditionFrameRootPilesWeightColumn', 1, 0, 0, NULL, 0),
(1106, 'LookupTableWeightColumn', 1, 0, 0, NULL, 0),
(1116, 'MSRPFLUIDPRESSUREFACTOR', 1, 0, 0, NULL, 0),
(1125, 'MatElecDecommMhrs', 1, 31000, 13020, NULL, 0),
(1126, 'MatElecRemovalMhrs', 1, 31000, 13020, NULL, 0),
(1127, 'MatInstrumentDecommMhrs', 1, 31000, 13020, NULL, 0),
(1128, 'MatInstrumentRemovalMhrs', 1, 31000, 13020, NULL, 0),
(1129, 'MatOthersDecommMhrs', 1, 31000, 13020, NULL, 0),
(1130, 'MatOthersRemovalMhrs', 1, 31000, 13020, NULL, 0),
(1131, 'MatPadeyesDecommMhrs', 1, 31000, 13020, NULL, 0),
(1132, 'MatPadeyesRemovalMhrs', 1, 31000, 13020, NULL, 0),
(1133, 'MatPipingDecommMhrs', 1, 31000, 13020, NULL, 0),
(1134, 'MatPipingRemovalMhrs', 1, 31000, 13020, NULL, 0),
(1135, 'MatSteelDecommMhrs', 1, 31000, 13020, NULL, 0),
(1136, 'MatSteelRemovalMhrs', 1, 31000, 13020, NULL, 0),
(1137, 'MatTempPipeDecommMhrs', 1, 31000, 13020, NULL, 0),
(1138, 'MatTempPipeRemovalMhrs', 1, 31000, 13020, NULL, 0),
(1139, 'MaterialCost_Cs0583g10c', 1, 0, 0, NULL, 0),
(1140, 'MaterialCost_Sc0451', 1, 0, 0, NULL, 0),
(1141, 'MaterialCost_ScUns31803', 1, 0, 0, NULL, 0),
(1142, 'MaterialCost_ScUns32760', 1, 0, 0, NULL, 0),
(1143, 'MaterialCost_SsAisi304', 1, 0, 0, NULL, 0),
(1144, 'MaterialCost_SsAisi316', 1, 0, 0, NULL, 0),
(1162, 'MaxPressureInOffshoreGasLine', 1, 18000, 9060, NULL, 0),
(1163, 'MaxPressure_Liquid', 1, 18000, 9060, NULL, 0),
(1164, 'MaxPressure_NGL_LPG_LNG', 1, 18000, 9060, NULL, 0),
(1171, 'MedAHTSMobDemob', 1, 22000, 6030, NULL, 0),
(1182, 'MinPressure_NGL_LPG_LNG', 1, 18000, 9060, NULL, 0),
(1184, 'MooringAnchorDEA_FabricationTime', 1, 22000, 6020, NULL, 0),
(1185, 'MooringAnchorDEA_IntsallationTime', 1, 22000, 6020, NULL, 0),
(1186, 'MooringAnchorSPA_FabricationTime', 1, 22000, 6020, NULL, 0),
(1187, 'MooringAnchorSPA_IntsallationTime', 1, 22000, 6020, NULL, 0),
(1188, 'MooringLinesDEA_WinchSpeed', 1, 1000, 1000, NULL, 0),
(1189, 'MooringLinesSPA_WinchSpeed', 1, 1000, 1000, NULL, 0),
(1190, 'MooringSPAStabMatTime', 1, 22000, 6020, NULL, 0),
(1191, 'MultipurposeServiceVesselFuelConsumption', 1, 32000, 15050, NULL, 0),
(1196, 'NominalBoreExternalDiameter', 1, 0, 0, NULL, 0),
(1197, 'NominalBoreInternalDiameter', 1, 0, 0, NULL, 0),
(1201, 'NormalHUCMultiplicationFactor', 1, 0, 0, NULL, 0),
(1203, 'ONSHRegasVapourisationRegasProcessType', 1, 0, 0, NULL, 0),
(1204, 'ONSPECONSHORE_MAXFLOW_GPHEAT1', 1, 37000, 20130, NULL, 0),
(1206, 'ONSPEC_MAXFLOW_GPHEAT1', 1, 37000, 20130, NULL, 0),
(1207, 'ONSPEC_MAXFLOW_GPHEAT2', 1, 37000, 20130, NULL, 0),
(1208, 'OffshoreCompressorsFugitives', 1, 111000, 78000, NULL, 0),
(1209, 'OffshoreDistanceProCtoInfrastructure', 1, 1000, 1000, NULL, 0),
(1210, 'OffshoreGasDehydration', 1, 111000, 78000, NULL, 0),
(1211, 'OffshoreGasDisposalMethod', NULL, 0, 0, 'OffshoreGasDisposalMethod', 0),
(1212, 'OffshoreGasPipePigging', 1, 109000, 76000, NULL, 0),
(1213, 'OffshoreGasPipeRepair', 1, 110000, 77010, NULL, 0),
(1214, 'OffshoreGasTurbinesFugitives', 1, 111000, 78000, NULL, 0),
(1216, 'OffshoreInsulationAerogelPipeInPipeDiameter', 1, 0, 0, NULL, 0),
(1217, 'OffshoreInsulationAerogelPipeInPipeNoneFifteenMm', 1, 0, 0, NULL, 0),
(1218, 'OffshoreInsulationAerogelPipeInPipeNoneFiftyMm', 1, 0, 0, NULL, 0),
(1219, 'OffshoreInsulationAerogelPipeInPipeNoneSeventyFiveMm', 1, 0, 0, NULL, 0),
(1220, 'OffshoreInsulationAerogelPipeInPipeNoneTwentyFiveMm', 1, 0, 0, NULL, 0),
(1222, 'OffshoreInsulationItpPipeInPipeDiameter', 1, 0, 0, NULL, 0),
(1223, 'OffshoreInsulationItpPipeInPipeNoneFifteenMm', 1, 0, 0, NULL, 0),
(1224, 'OffshoreInsulationItpPipeInPipeNoneFiftyMm', 1, 0, 0, NULL, 0),
(1225, 'OffshoreInsulationItpPipeInPipeNoneSeventyFiveMm', 1, 0, 0, NULL, 0),
(1226, 'OffshoreInsulationItpPipeInPipeNoneTwentyFiveMm', 1, 0, 0, NULL, 0),
(1228, 'OffshoreInsulationPufPipeInPipeDiameter', 1, 0, 0, NULL, 0),
(1229, 'OffshoreInsulationPufPipeInPipeNoneFifteenMm', 1, 0, 0, NULL, 0),
(1230, 'OffshoreInsulationPufPipeInPipeNoneFiftyMm', 1, 0, 0, NULL, 0),
(1231, 'OffshoreInsulationPufPipeInPipeNoneSeventyFiveMm', 1, 0, 0, NULL, 0),
(1232, 'OffshoreInsulationPufPipeInPipeNoneTwentyFiveMm', 1, 0, 0, NULL, 0),
(1234, 'OffshoreInsulationWetFoamFifteenMm', 1, 0, 0, NULL, 0),
(1235, 'OffshoreInsulationWetFoamFiftyMm', 1, 0, 0, NULL, 0),
(1236, 'OffshoreInsulationWetFoamSeventyFiveMm', 1, 0, 0, NULL, 0),
(1237, 'OffshoreInsulationWetFoamTwentyFiveMm', 1, 0, 0, NULL, 0),
(1238, 'OffshoreLeanGasMolecularWeightForGasCases', 1, 0, 0, NULL, 0),
(1239, 'OffshoreLeanGasMolecularWeightForOilCases', 1, 0, 0, NULL, 0),
(1240, 'OffshoreMaximumDrillingStepout', 1, 1000, 1000, NULL, 0),
(1241, 'OffshoreMercuryConcentration', 1, 104000, 72000, NULL, 0),
(1242, 'OffshoreOilDehydration', 1, 111000, 78000, NULL, 0),
(1243, 'OffshoreOnstreamDays', 1, 24000, 6000, NULL, 0),
(1244, 'OffshoreOthersEtc', 1, 112000, 79000, NULL, 0),
(1245, 'OffshorePipelineInstallation_WeatherDowntimePercentageLargeVessel', 1, 0, 0, NULL, 0),
(1246, 'OffshorePipelineInstallation_WeatherDowntimePercentageSmallVessel', 1, 0, 0, NULL, 0),
(1247, 'OffshorePipelinesCarbonSteelPipeDiameter', 1, 0, 0, NULL, 0),
(1248, 'OffshorePipelinesCarbonSteelPipePricePerTons', 1, 0, 0, NULL, 0),
(1250, 'OffshoreSeparatorsGas', 1, 111000, 78000, NULL, 0),
(1251, 'OffshoreSeparatorsOil', 1, 111000, 78000, NULL, 0),
(1252, 'OffshoreTurbineCompressorBlowdown', 1, 109000, 76000, NULL, 0),
(1253, 'OffshoreTurbineCompressorStart', 1, 109000, 76000, NULL, 0),
(1254, 'OffshoreVentingColdFinger', 1, 108000, 75000, NULL, 0),
(1255, 'OffshoreVentingConventional', 1, 108000, 75000, NULL, 0),
(1256, 'OffshoreVentingDrizo', 1, 108000, 75000, NULL, 0),
(1257, 'OffshoreVentingMoleSieve', 1, 108000, 75000, NULL, 0),
(1258, 'OffshoreVentingStrippingGas', 1, 108000, 75000, NULL, 0),
(1259, 'OffshoreWellMaintGas', 1, 109000, 76000, NULL, 0),
(1260, 'OffshoreWellMaintOil', 1, 109000, 76000, NULL, 0),
(1261, 'OffshoreWellheadsGas', 1, 111000, 78000, NULL, 0),
(1262, 'OffshoreWellheadsOilHeavy', 1, 111000, 78000, NULL, 0),
(1263, 'OffshoreWellheadsOilLight', 1, 111000, 78000, NULL, 0),
(1264, 'OilExpDecommMhrs', 1, 31000, 13020, NULL, 0),
(1265, 'OilExpRemovalMhrs', 1, 31000, 13020, NULL, 0),
(1268, 'OilExport_LiquidMeters_Weights', NULL, 0, 0, 'TabTXLiquidMeter', 0),
(1269, 'OilExport_PumpEfficiency', 1, 0, 0, NULL, 0),
(1272, 'OilProcDecommMhrs', 1, 31000, 13020, NULL, 0),
(1273, 'OilProcRemovalMhrs', 1, 31000, 13020, NULL, 0),
(1293, 'OnshoreBeamPump', 0, 0, 0, NULL, 0),
(1300, 'OnshoreDownholeElectricPump', 0, 0, 0, NULL, 0),
(1301, 'OnshoreDownholeHydraulicPump', 0, 0, 0, NULL, 0),
(1308, 'OnshoreInsulationWetFoamFifteenMm', 1, 0, 0, NULL, 0),
(1309, 'OnshoreInsulationWetFoamFiftyMm', 1, 0, 0, NULL, 0),
(1310, 'OnshoreInsulationWetFoamSeventyFiveMm', 1, 0, 0, NULL, 0),
(1311, 'OnshoreInsulationWetFoamTwentyFiveMm', 1, 0, 0, NULL, 0),
(1312, 'OnshoreLeanGasMolecularWeightForGasCases', 1, 0, 0, NULL, 0),
(1313, 'OnshoreLeanGasMolecularWeightForOilCases', 1, 0, 0, NULL, 0),
(1315, 'OnshoreMercuryConcentration', 1, 104000, 72000, NULL, 0),
(1317, 'OnshoreOnstreamDays', 1, 24000, 6000, NULL, 0),
(1319, 'OnshorePPDrillComp', NULL, 0, 0, 'TabPPDRPlatDevComplete', 0),
(1342, 'Op_PlatDevCompPP', NULL, 0, 0, 'TabPPDRPlatDevComplete', 0),
(1343, 'Op_PlatDevDrilPP', NULL, 0, 0, 'TabPPDRPlatDevDrill', 0),
(1344, 'Op_PlatDevLearningPP', NULL, 0, 0, 'Op_PlatDevLearningPP', 0),
(1345, 'Op_SemiDevCompPP', NULL, 0, 0, 'TabPPDRPlatDevComplete', 0),
(1346, 'Op_SemiDevDrilPP', NULL, 0, 0, 'TabPPDRPlatDevDrill', 0),
(1363, 'PBlastWall', 1, 0, 0, NULL, 0),
(1364, 'PConComms', 1, 0, 0, NULL, 0),
(1365, 'PDrilling', 1, 0, 0, NULL, 0),
(1366, 'PEleBldg', 1, 0, 0, NULL, 0),
(1367, 'PFacSubs', 1, 0, 0, NULL, 0),
(1368, 'PFlare', 1, 0, 0, NULL, 0),
(1369, 'PGasCompExp', 1, 0, 0, NULL, 0),
(1370, 'PGasCompGIGL', 1, 0, 0, NULL, 0),
(1371, 'PGasProcessing', 1, 0, 0, NULL, 0),
(1372, 'PIPELINESIZING_MATERIALPROPERTIES', NULL, 0, 0, 'TabPLMaterialProperties', 0),
(1384, 'PLOnStationSafety', NULL, 0, 0, 'tblPLOnStationSafety', 0),
(1385, 'PMatElec', 1, 0, 0, NULL, 0),
(1386, 'PMatInstr', 1, 0, 0, NULL, 0),
(1387, 'PMatOthers', 1, 0, 0, NULL, 0),
(1388, 'PMatPipe', 1, 0, 0, NULL, 0),
(1389, 'PMatSteel', 1, 0, 0, NULL, 0),
(1390, 'POilExport', 1, 0, 0, NULL, 0),
(1391, 'POilProcessing', 1, 0, 0, NULL, 0),
(1392, 'PPDrillDev', NULL, 0, 0, 'PPDrillDev', 0),
(1393, 'PQuarters', 1, 0, 0, NULL, 0),
(1394, 'PRDepuraterArea', NULL, 0, 0, 'tblPRDepuraterArea', 0),
(1396, 'PRDepuraterPower', NULL, 0, 0, 'tblPRDepuraterPower', 0),
(1397, 'PRDepuraterWeight', NULL, 0, 0, 'tblPRDepuraterWeight', 0),
(1399, 'PRFlashDrumArea', NULL, 0, 0, 'tblPRFlashDrumArea', 0),
(1401, 'PRFlashDrumWeight', NULL, 0, 0, 'tblPRFlashDrumWeight', 0),
(1402, 'PRTiltedPlateSeparatorArea', NULL, 0, 0, 'tblPRTPSArea', 0),
(1404, 'PRTiltedPlateSeparatorWeight', NULL, 0, 0, 'tblPRTPSWeight', 0),
(1406, 'PUtil', 1, 0, 0, NULL, 0),
(1407, 'PWaterInj', 1, 0, 0, NULL, 0),
(1408, 'PWell', 1, 0, 0, NULL, 0),
(1416, 'PersonnelTransportBoatFuelConsumption', 1, 32000, 15050, NULL, 0),
(1417, 'PhysicalProperties', NULL, 0, 0, 'PhysicalProperties', 0),
(1431, 'PilotMultilateralSurfaceMill', 1, 22000, 6030, NULL, 0),
(1437, 'PipelineBuriedBlastRock', 1, 0, 0, NULL, 0),
(1438, 'PipelineBuriedImprovedAreasCountryside', 1, 0, 0, NULL, 0),
(1439, 'PipelineBuriedImprovedAreasUrban', 1, 0, 0, NULL, 0),
(1440, 'PipelineBuriedNormalUseClayNotRockyGeoTechLow', 1, 0, 0, NULL, 0),
(1441, 'PipelineBuriedNormalUseClearRockyAreaGeoTechHigh', 1, 0, 0, NULL, 0),
(1442, 'PipelineBuriedNormalUseSandySandstoneUnstableRock', 1, 0, 0, NULL, 0),
(1443, 'PipelineBuriedVeryMushySwampyCultivated', 1, 0, 0, NULL, 0),
(1444, 'PipelineConstructionFactorBuried', 1, 0, 0, NULL, 0),
(1445, 'PipelineConstructionFactorElevated', 1, 0, 0, NULL, 0),
(1446, 'PipelineConstructionFactorSurface', 1, 0, 0, NULL, 0),
(1447, 'PipelineDesignMhsCrossings', 1, 0, 0, NULL, 0),
(1448, 'PipelineDesignMhsLinePipe', 1, 0, 0, NULL, 0),
(1449, 'PipelineDurBaseDesignMHs', 1, 0, 0, NULL, 0),
(1450, 'PipelineElevatedBlastRock', 1, 0, 0, NULL, 0),
(1451, 'PipelineElevatedImprovedAreasCountryside', 1, 0, 0, NULL, 0),
(1452, 'PipelineElevatedImprovedAreasUrban', 1, 0, 0, NULL, 0),
(1453, 'PipelineElevatedNormalUseClayNotRockyGeoTechLow', 1, 0, 0, NULL, 0),
(1454, 'PipelineElevatedNormalUseClearRockyAreaGeoTechHigh', 1, 0, 0, NULL, 0),
(1455, 'PipelineElevatedNormalUseSandySandstoneUnstableRock', 1, 0, 0, NULL, 0),
(1456, 'PipelineElevatedVeryMushySwampyCultivated', 1, 0, 0, NULL, 0),
(1457, 'PipelineSurfaceBlastRock', 1, 0, 0, NULL, 0),
(1458, 'PipelineSurfaceImprovedAreasCountryside', 1, 0, 0, NULL, 0),
(1459, 'PipelineSurfaceImprovedAreasUrban', 1, 0, 0, NULL, 0),
(1460, 'PipelineSurfaceNormalUseClayNotRockyGeoTechLow', 1, 0, 0, NULL, 0),
(1461, 'PipelineSurfaceNormalUseClearRockyAreaGeoTechHigh', 1, 0, 0, NULL, 0),
(1462, 'PipelineSurfaceNormalUseSandySandstoneUnstableRock', 1, 0, 0, NULL, 0),
(1463, 'PipelineSurfaceVeryMushySwampyCultivated', 1, 0, 0, NULL, 0),
(1464, 'PipelineTerrainFactorBlastRock', 1, 0, 0, NULL, 0),
(1465, 'PipelineTerrainFactorImprovedAreasCountryside', 1, 0, 0, NULL, 0),
(1466, 'PipelineTerrainFactorImprovedAreasUrban', 1, 0, 0, NULL, 0),
(1467, 'PipelineTerrainFactorNormalUseClayNotRockyGeoTechLow', 1, 0, 0, NULL, 0),
(1468, 'PipelineTerrainFactorNormalUseClearRockyAreaGeoTechHigh', 1, 0, 0, NULL, 0),
(1469, 'PipelineTerrainFactorNormalUseSandySandstoneUnstableRock', 1, 0, 0, NULL, 0),
(1470, 'PipelineTerrainFactorVeryMushySwampyCultivated', 1, 0, 0, NULL, 0),
(1471, 'PipelineTieInInstallationSupportVesselTimeExportEndHubFlangedMetallicSealMax', 1, 0, 0, NULL, 0),
(1472, 'PipelineTieInInstallationSupportVesselTimeExportEndHubFlangedMetallicSealMin', 1, 0, 0, NULL, 0),
(1473, 'PipelineTieInInstallationSupportVesselTimeExportEndHubFramingPipelineEndMax', 1, 0, 0, NULL, 0),
(1474, 'PipelineTieInInstallationSupportVesselTimeExportEndHubFramingPipelineEndMin', 1, 0, 0, NULL, 0),
(1475, 'PipelineTieInInstallationSupportVesselTimeExportEndPipeEndFlexibleSealLatchMax', 1, 0, 0, NULL, 0),
(1476, 'PipelineTieInInstallationSupportVesselTimeExportEndPipeEndFlexibleSealLatchMin', 1, 0, 0, NULL, 0),
(1477, 'PipelineTieInInstallationSupportVesselTimeExportEndPipeEndMetallicSealLatchMax', 1, 0, 0, NULL, 0),
(1478, 'PipelineTieInInstallationSupportVesselTimeExportEndPipeEndMetallicSealLatchMin', 1, 0, 0, NULL, 0),
(1479, 'PipelineTieInInstallationSupportVesselTimeExportEndSubseaManifoldMax', 1, 0, 0, NULL, 0),
(1480, 'PipelineTieInInstallationSupportVesselTimeExportEndSubseaManifoldMin', 1, 0, 0, NULL, 0),
(1481, 'PipelineTieInInstallationSupportVesselTimeReceivingEndHubFlangedMetallicSealMax', 1, 0, 0, NULL, 0),
(1482, 'PipelineTieInInstallationSupportVesselTimeReceivingEndHubFlangedMetallicSealMin', 1, 0, 0, NULL, 0),
(1483, 'PipelineTieInInstallationSupportVesselTimeReceivingEndHubFramingPipelineEndMax', 1, 0, 0, NULL, 0),
(1484, 'PipelineTieInInstallationSupportVesselTimeReceivingEndHubFramingPipelineEndMin', 1, 0, 0, NULL, 0),
(1485, 'PipelineTieInInstallationSupportVesselTimeReceivingEndPipeEndFlexibleSealLatchMax', 1, 0, 0, NULL, 0),
(1486, 'PipelineTieInInstallationSupportVesselTimeReceivingEndPipeEndFlexibleSealLatchMin', 1, 0, 0, NULL, 0),
(1487, 'PipelineTieInInstallationSupportVesselTimeReceivingEndPipeEndMetallicSealLatchMax', 1, 0, 0, NULL, 0),
(1488, 'PipelineTieInInstallationSupportVesselTimeReceivingEndPipeEndMetallicSealLatchMin', 1, 0, 0, NULL, 0),
(1489, 'PipelineTieInInstallationSupportVesselTimeReceivingEndRiserMax', 1, 0, 0, NULL, 0),
(1490, 'PipelineTieInInstallationSupportVesselTimeReceivingEndRiserMin', 1, 0, 0, NULL, 0),
(1511, 'PlatformRigFuelConsumption', 1, 32000, 15050, NULL, 0),
(1514, 'PmMduPrXBak', 1, 0, 0, NULL, 0),
(1515, 'PmPipSpoolPr', 1, 0, 0, NULL, 0),
(1516, 'PmStlWrkPr', 1, 0, 0, NULL, 0),
(1520, 'PowerDecommMhrs', 1, 31000, 13020, NULL, 0),
(1533, 'PowerRemovalMhrs', 1, 31000, 13020, NULL, 0),
(1560, 'Ppower', 1, 0, 0, NULL, 0),
(1580, 'ProdFacAccessoryElectric', 1, 0, 0, NULL, 0),
(1581, 'ProdFacAccessoryInstrument', 1, 0, 0, NULL, 0),
(1582, 'ProdFacAccessoryOthers', 1, 0, 0, NULL, 0),
(1583, 'ProdFacAccessoryPiping', 1, 0, 0, NULL, 0),
(1584, 'ProdFacAccessorySteelwork', 1, 0, 0, NULL, 0),
(1585, 'ProdFacAmineRemovalElectric', 1, 0, 0, NULL, 0),
(1586, 'ProdFacAmineRemovalInstrument', 1, 0, 0, NULL, 0),
(1587, 'ProdFacAmineRemovalOthers', 1, 0, 0, NULL, 0),
(1588, 'ProdFacAmineRemovalPiping', 1, 0, 0, NULL, 0),
(1589, 'ProdFacAmineRemovalSteelwork', 1, 0, 0, NULL, 0),
(1590, 'ProdFacAtmosphericStorageElectric', 1, 0, 0, NULL, 0),
(1591, 'ProdFacAtmosphericStorageInstrument', 1, 0, 0, NULL, 0),
(1592, 'ProdFacAtmosphericStorageOthers', 1, 0, 0, NULL, 0),
(1593, 'ProdFacAtmosphericStoragePiping', 1, 0, 0, NULL, 0),
(1594, 'ProdFacAtmosphericStorageSteelwork', 1, 0, 0, NULL, 0),
(1595, 'ProdFacCO2MembraneElectric', 1, 0, 0, NULL, 0),
(1596, 'ProdFacCO2MembraneInstrument', 1, 0, 0, NULL, 0),
(1597, 'ProdFacCO2MembraneOthers', 1, 0, 0, NULL, 0),
(1598, 'ProdFacCO2MembranePiping', 1, 0, 0, NULL, 0),
(1599, 'ProdFacCO2MembraneSteelwork', 1, 0, 0, NULL, 0),
(1600, 'ProdFacCO2MembraneStepElectric', 1, 0, 0, NULL, 0),
(1601, 'ProdFacCO2MembraneStepInstrument', 1, 0, 0, NULL, 0),
(1602, 'ProdFacCO2MembraneStepOthers', 1, 0, 0, NULL, 0),
(1603, 'ProdFacCO2MembraneStepPiping', 1, 0, 0, NULL, 0),
(1604, 'ProdFacCO2MembraneStepSteelwork', 1, 0, 0, NULL, 0),
(1605, 'ProdFacCO2PreTreatmentElectric', 1, 0, 0, NULL, 0),
(1606, 'ProdFacCO2PreTreatmentInstrument', 1, 0, 0, NULL, 0),
(1607, 'ProdFacCO2PreTreatmentOthers', 1, 0, 0, NULL, 0),
(1608, 'ProdFacCO2PreTreatmentPiping', 1, 0, 0, NULL, 0),
(1609, 'ProdFacCO2PreTreatmentSteelwork', 1, 0, 0, NULL, 0),
(1610, 'ProdFacCommElectric', 1, 0, 0, NULL, 0),
(1611, 'ProdFacCommInstrument', 1, 0, 0, NULL, 0),
(1612, 'ProdFacCommOthers', 1, 0, 0, NULL, 0),
(1613, 'ProdFacCommPiping', 1, 0, 0, NULL, 0),
(1614, 'ProdFacCommSteelwork', 1, 0, 0, NULL, 0),
(1615, 'ProdFacCrHeatElectric', 1, 0, 0, NULL, 0),
(1616, 'ProdFacCrHeatInstrument', 1, 0, 0, NULL, 0),
(1617, 'ProdFacCrHeatOthers', 1, 0, 0, NULL, 0),
(1618, 'ProdFacCrHeatPheElectric', 1, 0, 0, NULL, 0),
(1619, 'ProdFacCrHeatPheInstrument', 1, 0, 0, NULL, 0),
(1620, 'ProdFacCrHeatPheOthers', 1, 0, 0, NULL, 0),
(1621, 'ProdFacCrHeatPhePiping', 1, 0, 0, NULL, 0),
(1622, 'ProdFacCrHeatPheSteelwork', 1, 0, 0, NULL, 0),
(1623, 'ProdFacCrHeatPiping', 1, 0, 0, NULL, 0),
(1624, 'ProdFacCrHeatSteelwork', 1, 0, 0, NULL, 0),
(1625, 'ProdFacDehFacElectric', 1, 0, 0, NULL, 0),
(1626, 'ProdFacDehFacInstrument', 1, 0, 0, NULL, 0),
(1627, 'ProdFacDehFacOthers', 1, 0, 0, NULL, 0),
(1628, 'ProdFacDehFacPiping', 1, 0, 0, NULL, 0),
(1629, 'ProdFacDehFacSteelwork', 1, 0, 0, NULL, 0),
(1630, 'ProdFacDehTanElectric', 1, 0, 0, NULL, 0),
(1631, 'ProdFacDehTanInstrument', 1, 0, 0, NULL, 0),
(1632, 'ProdFacDehTanOthers', 1, 0, 0, NULL, 0),
(1633, 'ProdFacDehTanPiping', 1, 0, 0, NULL, 0),
(1634, 'ProdFacDehTanSteelwork', 1, 0, 0, NULL, 0),
(1635, 'ProdFacDehyGlycolElectric', 1, 0, 0, NULL, 0),
(1636, 'ProdFacDehyGlycolInstrument', 1, 0, 0, NULL, 0),
(1637, 'ProdFacDehyGlycolOthers', 1, 0, 0, NULL, 0),
(1638, 'ProdFacDehyGlycolPiping', 1, 0, 0, NULL, 0),
(1639, 'ProdFacDehyGlycolSteelwork', 1, 0, 0, NULL, 0),
(1640, 'ProdFacDehyMolSievesBedElectric', 1, 0, 0, NULL, 0),
(1641, 'ProdFacDehyMolSievesBedInstrument', 1, 0, 0, NULL, 0),
(1642, 'ProdFacDehyMolSievesBedOthers', 1, 0, 0, NULL, 0),
(1643, 'ProdFacDehyMolSievesBedPiping', 1, 0, 0, NULL, 0),
(1644, 'ProdFacDehyMolSievesBedSteelwork', 1, 0, 0, NULL, 0),
(1645, 'ProdFacDehyMolSievesVesselElectric', 1, 0, 0, NULL, 0),
(1646, 'ProdFacDehyMolSievesVesselInstrument', 1, 0, 0, NULL, 0),
(1647, 'ProdFacDehyMolSievesVesselOthers', 1, 0, 0, NULL, 0),
(1648, 'ProdFacDehyMolSievesVesselPiping', 1, 0, 0, NULL, 0),
(1649, 'ProdFacDehyMolSievesVesselSteelwork', 1, 0, 0, NULL, 0),
(1650, 'ProdFacDewRefrigElectric', 1, 0, 0, NULL, 0),
(1651, 'ProdFacDewRefrigInstrument', 1, 0, 0, NULL, 0),
(1652, 'ProdFacDewRefrigOthers', 1, 0, 0, NULL, 0),
(1653, 'ProdFacDewRefrigPiping', 1, 0, 0, NULL, 0),
(1654, 'ProdFacDewRefrigSteelwork', 1, 0, 0, NULL, 0),
(1655, 'ProdFacDewTurboElectric', 1, 0, 0, NULL, 0),
(1656, 'ProdFacDewTurboInstrument', 1, 0, 0, NULL, 0),
(1657, 'ProdFacDewTurboOthers', 1, 0, 0, NULL, 0),
(1658, 'ProdFacDewTurboPiping', 1, 0, 0, NULL, 0),
(1659, 'ProdFacDewTurboSteelwork', 1, 0, 0, NULL, 0),
(1660, 'ProdFacGCCentrifElectElectric', 1, 0, 0, NULL, 0),
(1661, 'ProdFacGCCentrifElectInstrument', 1, 0, 0, NULL, 0),
(1662, 'ProdFacGCCentrifElectOthers', 1, 0, 0, NULL, 0),
(1663, 'ProdFacGCCentrifElectPiping', 1, 0, 0, NULL, 0),
(1664, 'ProdFacGCCentrifElectSteelwork', 1, 0, 0, NULL, 0),
(1665, 'ProdFacGCCentrifTurbElectric', 1, 0, 0, NULL, 0),
(1666, 'ProdFacGCCentrifTurbInstrument', 1, 0, 0, NULL, 0),
(1667, 'ProdFacGCCentrifTurbOthers', 1, 0, 0, NULL, 0),
(1668, 'ProdFacGCCentrifTurbPiping', 1, 0, 0, NULL, 0),
(1669, 'ProdFacGCCentrifTurbSteelwork', 1, 0, 0, NULL, 0),
(1670, 'ProdFacGCCoolerElectric', 1, 0, 0, NULL, 0),
(1671, 'ProdFacGCCoolerInstrument', 1, 0, 0, NULL, 0),
(1672, 'ProdFacGCCoolerOthers', 1, 0, 0, NULL, 0),
(1673, 'ProdFacGCCoolerPiping', 1, 0, 0, NULL, 0),
(1674, 'ProdFacGCCoolerSteelwork', 1, 0, 0, NULL, 0),
(1675, 'ProdFacGCKoElectric', 1, 0, 0, NULL, 0),
(1676, 'ProdFacGCKoInstrument', 1, 0, 0, NULL, 0),
(1677, 'ProdFacGCKoOthers', 1, 0, 0, NULL, 0),
(1678, 'ProdFacGCKoPiping', 1, 0, 0, NULL, 0),
(1679, 'ProdFacGCKoSteelwork', 1, 0, 0, NULL, 0),
(1680, 'ProdFacGCReciprocElectElectric', 1, 0, 0, NULL, 0),
(1681, 'ProdFacGCReciprocElectInstrument', 1, 0, 0, NULL, 0),
(1682, 'ProdFacGCReciprocElectOthers', 1, 0, 0, NULL, 0),
(1683, 'ProdFacGCReciprocElectPiping', 1, 0, 0, NULL, 0),
(1684, 'ProdFacGCReciprocElectSteelwork', 1, 0, 0, NULL, 0),
(1685, 'ProdFacGCReciprocGasEngnElectric', 1, 0, 0, NULL, 0),
(1686, 'ProdFacGCReciprocGasEngnInstrument', 1, 0, 0, NULL, 0),
(1687, 'ProdFacGCReciprocGasEngnOthers', 1, 0, 0, NULL, 0),
(1688, 'ProdFacGCReciprocGasEngnPiping', 1, 0, 0, NULL, 0),
(1689, 'ProdFacGCReciprocGasEngnSteelwork', 1, 0, 0, NULL, 0),
(1690, 'ProdFacGasPhCoolFFElectrical', 1, 0, 0, NULL, 0),
(1691, 'ProdFacGasPhCoolFFInstruments', 1, 0, 0, NULL, 0),
(1692, 'ProdFacGasPhCoolFFOthers', 1, 0, 0, NULL, 0),
(1693, 'ProdFacGasPhCoolFFPiping', 1, 0, 0, NULL, 0),
(1694, 'ProdFacGasPhCoolFFSteelWork', 1, 0, 0, NULL, 0),
(1695, 'ProdFacGasPhCoolSalTempElectrical', 1, 0, 0, NULL, 0),
(1696, 'ProdFacGasPhCoolSalTempInstruments', 1, 0, 0, NULL, 0),
(1697, 'ProdFacGasPhCoolSalTempOthers', 1, 0, 0, NULL, 0),
(1698, 'ProdFacGasPhCoolSalTempPiping', 1, 0, 0, NULL, 0),
(1699, 'ProdFacGasPhCoolSalTempSteelWork', 1, 0, 0, NULL, 0),
(1700, 'ProdFacH2SRemovalElectric', 1, 0, 0, NULL, 0),
(1701, 'ProdFacH2SRemovalInstrument', 1, 0, 0, NULL, 0),
(1702, 'ProdFacH2SRemovalOthers', 1, 0, 0, NULL, 0),
(1703, 'ProdFacH2SRemovalPiping', 1, 0, 0, NULL, 0),
(1704, 'ProdFacH2SRemovalSteelwork', 1, 0, 0, NULL, 0),
(1705, 'ProdFacIncinerationElectric', 1, 0, 0, NULL, 0),
(1706, 'ProdFacIncinerationInstrument', 1, 0, 0, NULL, 0),
(1707, 'ProdFacIncinerationOthers', 1, 0, 0, NULL, 0),
(1708, 'ProdFacIncinerationPiping', 1, 0, 0, NULL, 0),
(1709, 'ProdFacIncinerationSteelwork', 1, 0, 0, NULL, 0),
(1710, 'ProdFacLPGElectric', 1, 0, 0, NULL, 0),
(1711, 'ProdFacLPGInstrument', 1, 0, 0, NULL, 0),
(1712, 'ProdFacLPGOthers', 1, 0, 0, NULL, 0),
(1713, 'ProdFacLPGPiping', 1, 0, 0, NULL, 0),
(1714, 'ProdFacLPGSteelwork', 1, 0, 0, NULL, 0),
(1715, 'ProdFacLTSElectric', 1, 0, 0, NULL, 0),
(1716, 'ProdFacLTSInstrument', 1, 0, 0, NULL, 0),
(1717, 'ProdFacLTSOthers', 1, 0, 0, NULL, 0),
(1718, 'ProdFacLTSPiping', 1, 0, 0, NULL, 0),
(1719, 'ProdFacLTSSteelwork', 1, 0, 0, NULL, 0),
(1720, 'ProdFacLiquidMeterElectric', 1, 0, 0, NULL, 0),
(1721, 'ProdFacLiquidMeterInstrument', 1, 0, 0, NULL, 0),
(1722, 'ProdFacLiquidMeterOthers', 1, 0, 0, NULL, 0),
(1723, 'ProdFacLiquidMeterPiping', 1, 0, 0, NULL, 0),
(1724, 'ProdFacLiquidMeterSteelwork', 1, 0, 0, NULL, 0),
(1725, 'ProdFacManifoldElectric', 1, 0, 0, NULL, 0),
(1726, 'ProdFacManifoldInstrument', 1, 0, 0, NULL, 0),
(1727, 'ProdFacManifoldOthers', 1, 0, 0, NULL, 0),
(1728, 'ProdFacManifoldPiping', 1, 0, 0, NULL, 0),
(1729, 'ProdFacManifoldSteelwork', 1, 0, 0, NULL, 0),
(1730, 'ProdFacMercuryRemovalElectric', 1, 0, 0, NULL, 0),
(1731, 'ProdFacMercuryRemovalInstrument', 1, 0, 0, NULL, 0),
(1732, 'ProdFacMercuryRemovalOthers', 1, 0, 0, NULL, 0),
(1733, 'ProdFacMercuryRemovalPiping', 1, 0, 0, NULL, 0),
(1734, 'ProdFacMercuryRemovalSteelwork', 1, 0, 0, NULL, 0),
(1735, 'ProdFacMetFacElectric', 1, 0, 0, NULL, 0),
(1736, 'ProdFacMetFacInstrument', 1, 0, 0, NULL, 0),
(1737, 'ProdFacMetFacOthers', 1, 0, 0, NULL, 0),
(1738, 'ProdFacMetFacPiping', 1, 0, 0, NULL, 0),
(1739, 'ProdFacMetFacSteelwork', 1, 0, 0, NULL, 0),
(1740, 'ProdFacMeteringElectric', 1, 0, 0, NULL, 0),
(1741, 'ProdFacMeteringInstrument', 1, 0, 0, NULL, 0),
(1742, 'ProdFacMeteringOthers', 1, 0, 0, NULL, 0),
(1743, 'ProdFacMeteringPiping', 1, 0, 0, NULL, 0),
(1744, 'ProdFacMeteringSteelwork', 1, 0, 0, NULL, 0),
(1745, 'ProdFacNGLElectric', 1, 0, 0, NULL, 0),
(1746, 'ProdFacNGLInstrument', 1, 0, 0, NULL, 0),
(1747, 'ProdFacNGLOthers', 1, 0, 0, NULL, 0),
(1748, 'ProdFacNGLPiping', 1, 0, 0, NULL, 0),
(1749, 'ProdFacNGLSteelwork', 1, 0, 0, NULL, 0),
(1750, 'ProdFacOilPhCoolFFElectrical', 1, 0, 0, NULL, 0),
(1751, 'ProdFacOilPhCoolFFInstruments', 1, 0, 0, NULL, 0),
(1752, 'ProdFacOilPhCoolFFOthers', 1, 0, 0, NULL, 0),
(1753, 'ProdFacOilPhCoolFFPiping', 1, 0, 0, NULL, 0),
(1754, 'ProdFacOilPhCoolFFSteelWork', 1, 0, 0, NULL, 0),
(1755, 'ProdFacOilPhCoolPheElectrical', 1, 0, 0, NULL, 0),
(1756, 'ProdFacOilPhCoolPheInstruments', 1, 0, 0, NULL, 0),
(1757, 'ProdFacOilPhCoolPheOthers', 1, 0, 0, NULL, 0),
(1758, 'ProdFacOilPhCoolPhePiping', 1, 0, 0, NULL, 0),
(1759, 'ProdFacOilPhCoolPheSteelwork', 1, 0, 0, NULL, 0),
(1760, 'ProdFacOilPhCoolSalTempElectrical', 1, 0, 0, NULL, 0),
(1761, 'ProdFacOilPhCoolSalTempInstruments', 1, 0, 0, NULL, 0),
(1762, 'ProdFacOilPhCoolSalTempOthers', 1, 0, 0, NULL, 0),
(1763, 'ProdFacOilPhCoolSalTempPiping', 1, 0, 0, NULL, 0),
(1764, 'ProdFacOilPhCoolSalTempSteelWork', 1, 0, 0, NULL, 0),
(1765, 'ProdFacPowerPackageBatSysElectric', 1, 0, 0, NULL, 0),
(1766, 'ProdFacPowerPackageBatSysInstrument', 1, 0, 0, NULL, 0),
(1767, 'ProdFacPowerPackageBatSysOthers', 1, 0, 0, NULL, 0),
(1768, 'ProdFacPowerPackageBatSysPiping', 1, 0, 0, NULL, 0),
(1769, 'ProdFacPowerPackageBatSysSteelwork', 1, 0, 0, NULL, 0),
(1770, 'ProdFacPowerPackageDistElectric', 1, 0, 0, NULL, 0),
(1771, 'ProdFacPowerPackageDistInstrument', 1, 0, 0, NULL, 0),
(1772, 'ProdFacPowerPackageDistOthers', 1, 0, 0, NULL, 0),
(1773, 'ProdFacPowerPackageDistPiping', 1, 0, 0, NULL, 0),
(1774, 'ProdFacPowerPackageDistSteelwork', 1, 0, 0, NULL, 0),
(1775, 'ProdFacPowerPackageEmergElectric', 1, 0, 0, NULL, 0),
(1776, 'ProdFacPowerPackageEmergInstrument', 1, 0, 0, NULL, 0),
(1777, 'ProdFacPowerPackageEmergOthers', 1, 0, 0, NULL, 0),
(1778, 'ProdFacPowerPackageEmergPiping', 1, 0, 0, NULL, 0),
(1779, 'ProdFacPowerPackageEmergSteelwork', 1, 0, 0, NULL, 0),
(1780, 'ProdFacPowerPackageGenElectric', 1, 0, 0, NULL, 0),
(1781, 'ProdFacPowerPackageGenInstrument', 1, 0, 0, NULL, 0),
(1782, 'ProdFacPowerPackageGenOthers', 1, 0, 0, NULL, 0),
(1783, 'ProdFacPowerPackageGenPiping', 1, 0, 0, NULL, 0),
(1784, 'ProdFacPowerPackageGenSteelwork', 1, 0, 0, NULL, 0),
(1785, 'ProdFacPowerPackageUPSElectric', 1, 0, 0, NULL, 0),
(1786, 'ProdFacPowerPackageUPSInstrument', 1, 0, 0, NULL, 0),
(1787, 'ProdFacPowerPackageUPSOthers', 1, 0, 0, NULL, 0),
(1788, 'ProdFacPowerPackageUPSPiping', 1, 0, 0, NULL, 0),
(1789, 'ProdFacPowerPackageUPSSteelwork', 1, 0, 0, NULL, 0),
(1790, 'ProdFacPressuriseElectric', 1, 0, 0, NULL, 0),
(1791, 'ProdFacPressuriseInstrument', 1, 0, 0, NULL, 0),
(1792, 'ProdFacPressuriseOthers', 1, 0, 0, NULL, 0),
(1793, 'ProdFacPressurisePiping', 1, 0, 0, NULL, 0),
(1794, 'ProdFacPressuriseSteelwork', 1, 0, 0, NULL, 0),
(1795, 'ProdFacProdWaterSysElectric', 1, 0, 0, NULL, 0),
(1796, 'ProdFacProdWaterSysInstrument', 1, 0, 0, NULL, 0),
(1797, 'ProdFacProdWaterSysOthers', 1, 0, 0, NULL, 0),
(1798, 'ProdFacProdWaterSysPiping', 1, 0, 0, NULL, 0),
(1799, 'ProdFacProdWaterSysSteelwork', 1, 0, 0, NULL, 0),
(1800, 'ProdFacPumpGasolElectric', 1, 0, 0, NULL, 0),
(1801, 'ProdFacPumpGasolInstrument', 1, 0, 0, NULL, 0),
(1802, 'ProdFacPumpGasolOthers', 1, 0, 0, NULL, 0),
(1803, 'ProdFacPumpGasolPiping', 1, 0, 0, NULL, 0),
(1804, 'ProdFacPumpGasolSteelwork', 1, 0, 0, NULL, 0),
(1805, 'ProdFacPumpLPGElectric', 1, 0, 0, NULL, 0),
(1806, 'ProdFacPumpLPGInstrument', 1, 0, 0, NULL, 0),
(1807, 'ProdFacPumpLPGOthers', 1, 0, 0, NULL, 0),
(1808, 'ProdFacPumpLPGPiping', 1, 0, 0, NULL, 0),
(1809, 'ProdFacPumpLPGSteelwork', 1, 0, 0, NULL, 0),
(1810, 'ProdFacPumpNGLElectric', 1, 0, 0, NULL, 0),
(1811, 'ProdFacPumpNGLInstrument', 1, 0, 0, NULL, 0),
(1812, 'ProdFacPumpNGLOthers', 1, 0, 0, NULL, 0),
(1813, 'ProdFacPumpNGLPiping', 1, 0, 0, NULL, 0),
(1814, 'ProdFacPumpNGLSteelwork', 1, 0, 0, NULL, 0),
(1815, 'ProdFacPumpOCElectric', 1, 0, 0, NULL, 0),
(1816, 'ProdFacPumpOCInstrument', 1, 0, 0, NULL, 0),
(1817, 'ProdFacPumpOCOthers', 1, 0, 0, NULL, 0),
(1818, 'ProdFacPumpOCPiping', 1, 0, 0, NULL, 0),
(1819, 'ProdFacPumpOilCondSteelwork', 1, 0, 0, NULL, 0),
(1820, 'ProdFacPwrWstElectric', 1, 0, 0, NULL, 0),
(1821, 'ProdFacPwrWstInstrument', 1, 0, 0, NULL, 0),
(1822, 'ProdFacPwrWstOTSGPlantElectric', 1, 0, 0, NULL, 0),
(1823, 'ProdFacPwrWstOTSGPlantInstrument', 1, 0, 0, NULL, 0),
(1824, 'ProdFacPwrWstOTSGPlantOthers', 1, 0, 0, NULL, 0),
(1825, 'ProdFacPwrWstOTSGPlantPiping', 1, 0, 0, NULL, 0),
(1826, 'ProdFacPwrWstOTSGPlantSteelwork', 1, 0, 0, NULL, 0),
(1827, 'ProdFacPwrWstOTSGUnitOthersElectric', 1, 0, 0, NULL, 0),
(1828, 'ProdFacPwrWstOTSGUnitOthersInstrument', 1, 0, 0, NULL, 0),
(1829, 'ProdFacPwrWstOTSGUnitOthersOthers', 1, 0, 0, NULL, 0),
(1830, 'ProdFacPwrWstOTSGUnitOthersPiping', 1, 0, 0, NULL, 0),
(1831, 'ProdFacPwrWstOTSGUnitOthersSteelwork', 1, 0, 0, NULL, 0),
(1832, 'ProdFacPwrWstOthers', 1, 0, 0, NULL, 0),
(1833, 'ProdFacPwrWstPiping', 1, 0, 0, NULL, 0),
(1834, 'ProdFacPwrWstSteamTurbElectric', 1, 0, 0, NULL, 0),
(1835, 'ProdFacPwrWstSteamTurbInstrument', 1, 0, 0, NULL, 0),
(1836, 'ProdFacPwrWstSteamTurbOthers', 1, 0, 0, NULL, 0),
(1837, 'ProdFacPwrWstSteamTurbPiping', 1, 0, 0, NULL, 0),
(1838, 'ProdFacPwrWstSteamTurbSteelwork', 1, 0, 0, NULL, 0),
(1839, 'ProdFacPwrWstSteelwork', 1, 0, 0, NULL, 0),
(1840, 'ProdFacRoadLoadingElectric', 1, 0, 0, NULL, 0),
(1841, 'ProdFacRoadLoadingInstrument', 1, 0, 0, NULL, 0),
(1842, 'ProdFacRoadLoadingOthers', 1, 0, 0, NULL, 0),
(1843, 'ProdFacRoadLoadingPiping', 1, 0, 0, NULL, 0),
(1844, 'ProdFacRoadLoadingSteelwork', 1, 0, 0, NULL, 0),
(1845, 'ProdFacSepElectric', 1, 0, 0, NULL, 0),
(1846, 'ProdFacSepInstrument', 1, 0, 0, NULL, 0),
(1847, 'ProdFacSepOthers', 1, 0, 0, NULL, 0),
(1848, 'ProdFacSepPiping', 1, 0, 0, NULL, 0),
(1849, 'ProdFacSepSteelwork', 1, 0, 0, NULL, 0),
(1850, 'ProdFacSolidificationElectric', 1, 0, 0, NULL, 0),
(1851, 'ProdFacSolidificationInstrument', 1, 0, 0, NULL, 0),
(1852, 'ProdFacSolidificationOthers', 1, 0, 0, NULL, 0),
(1853, 'ProdFacSolidificationPiping', 1, 0, 0, NULL, 0),
(1854, 'ProdFacSolidificationSteelwork', 1, 0, 0, NULL, 0),
(1855, 'ProdFacSulphurRemovalElectric', 1, 0, 0, NULL, 0),
(1856, 'ProdFacSulphurRemovalInstrument', 1, 0, 0, NULL, 0),
(1857, 'ProdFacSulphurRemovalOthers', 1, 0, 0, NULL, 0),
(1858, 'ProdFacSulphurRemovalPiping', 1, 0, 0, NULL, 0),
(1859, 'ProdFacSulphurRemovalSteelwork', 1, 0, 0, NULL, 0),
(1860, 'ProdFacSulphurStoreElectric', 1, 0, 0, NULL, 0),
(1861, 'ProdFacSulphurStoreInstrument', 1, 0, 0, NULL, 0),
(1862, 'ProdFacSulphurStoreOthers', 1, 0, 0, NULL, 0),
(1863, 'ProdFacSulphurStorePiping', 1, 0, 0, NULL, 0),
(1864, 'ProdFacSulphurStoreSteelwork', 1, 0, 0, NULL, 0),
(1865, 'ProdFacTailUnitElectric', 1, 0, 0, NULL, 0),
(1866, 'ProdFacTailUnitInstrument', 1, 0, 0, NULL, 0),
(1867, 'ProdFacTailUnitOthers', 1, 0, 0, NULL, 0),
(1868, 'ProdFacTailUnitPiping', 1, 0, 0, NULL, 0),
(1869, 'ProdFacTailUnitSteelwork', 1, 0, 0, NULL, 0),
(1870, 'ProdFacUtiAirElectrical', 1, 0, 0, NULL, 0),
(1871, 'ProdFacUtiAirInstrument', 1, 0, 0, NULL, 0),
(1872, 'ProdFacUtiAirOthers', 1, 0, 0, NULL, 0),
(1873, 'ProdFacUtiAirPiping', 1, 0, 0, NULL, 0),
(1874, 'ProdFacUtiAirSteelwork', 1, 0, 0, NULL, 0),
(1875, 'ProdFacUtiChemicalsElectrical', 1, 0, 0, NULL, 0),
(1876, 'ProdFacUtiChemicalsInstrument', 1, 0, 0, NULL, 0),
(1877, 'ProdFacUtiChemicalsOthers', 1, 0, 0, NULL, 0),
(1878, 'ProdFacUtiChemicalsPiping', 1, 0, 0, NULL, 0),
(1879, 'ProdFacUtiChemicalsSteelwork', 1, 0, 0, NULL, 0),
(1880, 'ProdFacUtiClosedDrainElectrical', 1, 0, 0, NULL, 0),
(1881, 'ProdFacUtiClosedDrainInstrument', 1, 0, 0, NULL, 0),
(1882, 'ProdFacUtiClosedDrainOthers', 1, 0, 0, NULL, 0),
(1883, 'ProdFacUtiClosedDrainPiping', 1, 0, 0, NULL, 0),
(1884, 'ProdFacUtiClosedDrainSteelwork', 1, 0, 0, NULL, 0),
(1885, 'ProdFacUtiCoolingMedElectrical', 1, 0, 0, NULL, 0),
(1886, 'ProdFacUtiCoolingMedInstrument', 1, 0, 0, NULL, 0),
(1887, 'ProdFacUtiCoolingMedOthers', 1, 0, 0, NULL, 0),
(1888, 'ProdFacUtiCoolingMedPiping', 1, 0, 0, NULL, 0),
(1889, 'ProdFacUtiCoolingMedSteelwork', 1, 0, 0, NULL, 0),
(1890, 'ProdFacUtiDieselElectrical', 1, 0, 0, NULL, 0),
(1891, 'ProdFacUtiDieselInstrument', 1, 0, 0, NULL, 0),
(1892, 'ProdFacUtiDieselOthers', 1, 0, 0, NULL, 0),
(1893, 'ProdFacUtiDieselPiping', 1, 0, 0, NULL, 0),
(1894, 'ProdFacUtiDieselSteelwork', 1, 0, 0, NULL, 0),
(1895, 'ProdFacUtiFireFightingElectrical', 1, 0, 0, NULL, 0),
(1896, 'ProdFacUtiFireFightingInstrument', 1, 0, 0, NULL, 0),
(1897, 'ProdFacUtiFireFightingOthers', 1, 0, 0, NULL, 0),
(1898, 'ProdFacUtiFireFightingPiping', 1, 0, 0, NULL, 0),
(1899, 'ProdFacUtiFireFightingSteelwork', 1, 0, 0, NULL, 0),
(1900, 'ProdFacUtiFlareVentElectrical', 1, 0, 0, NULL, 0),
(1901, 'ProdFacUtiFlareVentInstrument', 1, 0, 0, NULL, 0),
(1902, 'ProdFacUtiFlareVentOthers', 1, 0, 0, NULL, 0),
(1903, 'ProdFacUtiFlareVentPiping', 1, 0, 0, NULL, 0),
(1904, 'ProdFacUtiFlareVentSteelwork', 1, 0, 0, NULL, 0),
(1905, 'ProdFacUtiFuelGasElectrical', 1, 0, 0, NULL, 0),
(1906, 'ProdFacUtiFuelGasInstrument', 1, 0, 0, NULL, 0),
(1907, 'ProdFacUtiFuelGasOthers', 1, 0, 0, NULL, 0),
(1908, 'ProdFacUtiFuelGasPiping', 1, 0, 0, NULL, 0),
(1909, 'ProdFacUtiFuelGasSteelwork', 1, 0, 0, NULL, 0),
(1910, 'ProdFacUtiHeatingMedElectrical', 1, 0, 0, NULL, 0),
(1911, 'ProdFacUtiHeatingMedInstrument', 1, 0, 0, NULL, 0),
(1912, 'ProdFacUtiHeatingMedOthers', 1, 0, 0, NULL, 0),
(1913, 'ProdFacUtiHeatingMedPiping', 1, 0, 0, NULL, 0),
(1914, 'ProdFacUtiHeatingMedSteelwork', 1, 0, 0, NULL, 0),
(1915, 'ProdFacUtiInertGasElectrical', 1, 0, 0, NULL, 0),
(1916, 'ProdFacUtiInertGasInstrument', 1, 0, 0, NULL, 0),
(1917, 'ProdFacUtiInertGasOthers', 1, 0, 0, NULL, 0),
(1918, 'ProdFacUtiInertGasPiping', 1, 0, 0, NULL, 0),
(1919, 'ProdFacUtiInertGasSteelwork', 1, 0, 0, NULL, 0),
(1920, 'ProdFacUtiOpenDrainElectrical', 1, 0, 0, NULL, 0),
(1921, 'ProdFacUtiOpenDrainInstrument', 1, 0, 0, NULL, 0),
(1922, 'ProdFacUtiOpenDrainOthers', 1, 0, 0, NULL, 0),
(1923, 'ProdFacUtiOpenDrainPiping', 1, 0, 0, NULL, 0),
(1924, 'ProdFacUtiOpenDrainSteelwork', 1, 0, 0, NULL, 0),
(1925, 'ProdFacUtiOtherElectrical', 1, 0, 0, NULL, 0),
(1926, 'ProdFacUtiOtherInstrument', 1, 0, 0, NULL, 0),
(1927, 'ProdFacUtiOtherOthers', 1, 0, 0, NULL, 0),
(1928, 'ProdFacUtiOtherPiping', 1, 0, 0, NULL, 0),
(1929, 'ProdFacUtiOtherSteelwork', 1, 0, 0, NULL, 0),
(1930, 'ProdFacUtiSteamElectrical', 1, 0, 0, NULL, 0),
(1931, 'ProdFacUtiSteamInstrument', 1, 0, 0, NULL, 0),
(1932, 'ProdFacUtiSteamOthers', 1, 0, 0, NULL, 0),
(1933, 'ProdFacUtiSteamPiping', 1, 0, 0, NULL, 0),
(1934, 'ProdFacUtiSteamSteelwork', 1, 0, 0, NULL, 0),
(1935, 'ProdFacUtiWaterElectrical', 1, 0, 0, NULL, 0),
(1936, 'ProdFacUtiWaterInstrument', 1, 0, 0, NULL, 0),
(1937, 'ProdFacUtiWaterOthers', 1, 0, 0, NULL, 0),
(1938, 'ProdFacUtiWaterPiping', 1, 0, 0, NULL, 0),
(1939, 'ProdFacUtiWaterSteelwork', 1, 0, 0, NULL, 0),
(1940, 'ProdFacWasteHeatRecoveryElectrical', 1, 0, 0, NULL, 0),
(1941, 'ProdFacWasteHeatRecoveryInstrument', 1, 0, 0, NULL, 0),
(1942, 'ProdFacWasteHeatRecoveryOthers', 1, 0, 0, NULL, 0),
(1943, 'ProdFacWasteHeatRecoveryPiping', 1, 0, 0, NULL, 0),
(1944, 'ProdFacWasteHeatRecoverySteelwork', 1, 0, 0, NULL, 0),
(1945, 'ProdFacWaterAirCooledVFDElectric', 1, 0, 0, NULL, 0),
(1946, 'ProdFacWaterAirCooledVFDInstrument', 1, 0, 0, NULL, 0),
(1947, 'ProdFacWaterAirCooledVFDOthers', 1, 0, 0, NULL, 0),
(1948, 'ProdFacWaterAirCooledVFDPiping', 1, 0, 0, NULL, 0),
(1949, 'ProdFacWaterAirCooledVFDSteelwork', 1, 0, 0, NULL, 0),
(1950, 'ProdFacWaterInjSRUFilElectric', 1, 0, 0, NULL, 0),
(1951, 'ProdFacWaterInjSRUFilInstrument', 1, 0, 0, NULL, 0),
(1952, 'ProdFacWaterInjSRUFilOthers', 1, 0, 0, NULL, 0),
(1953, 'ProdFacWaterInjSRUFilPiping', 1, 0, 0, NULL, 0),
(1954, 'ProdFacWaterInjSRUFilSteelwork', 1, 0, 0, NULL, 0),
(1955, 'ProdFacWaterInjectionDeaeratorElectric', 1, 0, 0, NULL, 0),
(1956, 'ProdFacWaterInjectionDeaeratorInstrument', 1, 0, 0, NULL, 0),
(1957, 'ProdFacWaterInjectionDeaeratorOthers', 1, 0, 0, NULL, 0),
(1958, 'ProdFacWaterInjectionDeaeratorPiping', 1, 0, 0, NULL, 0),
(1959, 'ProdFacWaterInjectionDeaeratorSteelwork', 1, 0, 0, NULL, 0),
(1960, 'ProdFacWaterInjectionElectricElectric', 1, 0, 0, NULL, 0),
(1961, 'ProdFacWaterInjectionElectricInstrument', 1, 0, 0, NULL, 0),
(1962, 'ProdFacWaterInjectionElectricOthers', 1, 0, 0, NULL, 0),
(1963, 'ProdFacWaterInjectionElectricPiping', 1, 0, 0, NULL, 0),
(1964, 'ProdFacWaterInjectionElectricSteelwork', 1, 0, 0, NULL, 0),
(1965, 'ProdFacWaterInjectionFineFilterElectric', 1, 0, 0, NULL, 0),
(1966, 'ProdFacWaterInjectionFineFilterInstrument', 1, 0, 0, NULL, 0),
(1967, 'ProdFacWaterInjectionFineFilterOthers', 1, 0, 0, NULL, 0),
(1968, 'ProdFacWaterInjectionFineFilterPiping', 1, 0, 0, NULL, 0),
(1969, 'ProdFacWaterInjectionFineFilterSteelwork', 1, 0, 0, NULL, 0),
(1970, 'ProdFacWaterInjectionTurbineElectric', 1, 0, 0, NULL, 0),
(1971, 'ProdFacWaterInjectionTurbineInstrument', 1, 0, 0, NULL, 0),
(1972, 'ProdFacWaterInjectionTurbineOthers', 1, 0, 0, NULL, 0),
(1973, 'ProdFacWaterInjectionTurbinePiping', 1, 0, 0, NULL, 0),
(1974, 'ProdFacWaterInjectionTurbineSteelwork', 1, 0, 0, NULL, 0),
(1975, 'ProdFacWaterWaterCooledVFDElectric', 1, 0, 0, NULL, 0),
(1976, 'ProdFacWaterWaterCooledVFDInstrument', 1, 0, 0, NULL, 0),
(1977, 'ProdFacWaterWaterCooledVFDOthers', 1, 0, 0, NULL, 0),
(1978, 'ProdFacWaterWaterCooledVFDPiping', 1, 0, 0, NULL, 0),
(1979, 'ProdFacWaterWaterCooledVFDSteelwork', 1, 0, 0, NULL, 0),
(1980, 'ProdFacWtrInjMedSRUFilElectric', 1, 0, 0, NULL, 0),
(1981, 'ProdFacWtrInjMedSRUFilInstrument', 1, 0, 0, NULL, 0),
(1982, 'ProdFacWtrInjMedSRUFilOthers', 1, 0, 0, NULL, 0),
(1983, 'ProdFacWtrInjMedSRUFilPiping', 1, 0, 0, NULL, 0),
(1984, 'ProdFacWtrInjMedSRUFilSteelwork', 1, 0, 0, NULL, 0),
(1985, 'ProdFacWtrInjWitoutSRUFilElectric', 1, 0, 0, NULL, 0),
(1986, 'ProdFacWtrInjWitoutSRUFilInstrument', 1, 0, 0, NULL, 0),
(1987, 'ProdFacWtrInjWitoutSRUFilOthers', 1, 0, 0, NULL, 0),
(1988, 'ProdFacWtrInjWitoutSRUFilPiping', 1, 0, 0, NULL, 0),
(1989, 'ProdFacWtrInjWitoutSRUFilSteelwork', 1, 0, 0, NULL, 0),
(1990, 'ProdFacZnOInventoryElectric', 1, 0, 0, NULL, 0),
(1991, 'ProdFacZnOInventoryInstrument', 1, 0, 0, NULL, 0),
(1992, 'ProdFacZnOInventoryOthers', 1, 0, 0, NULL, 0),
(1993, 'ProdFacZnOInventoryPiping', 1, 0, 0, NULL, 0),
(1994, 'ProdFacZnOInventorySteelwork', 1, 0, 0, NULL, 0),
(1996, 'ProductionDeck_WHRCost_GreaterEqual8MW', 1, 0, 0, NULL, 0),
(1997, 'ProductionDeck_WHRCost_LessThan8MW', 1, 0, 0, NULL, 0),
(2000, 'ProductionFacilityChemInjectOilProcessing', NULL, 0, 0, 'tblUtilitiesChemicalInjection', 0),
(2001, 'ProductionFacilityChemInjectOther', NULL, 0, 0, 'tblUtilitiesChemicalInjection', 0),
(2002, 'ProductionFacilityChemInjectWaterInjection', NULL, 0, 0, 'tblUtilitiesChemicalInjection', 0),
(2003, 'ProductionFacilityChemInjectWellpads', NULL, 0, 0, 'tblUtilitiesChemicalInjection', 0),
(2004, 'ProductivityFactor', 1, 0, 0, NULL, 0),
(2008, 'Project_WeightRelationDesignAndProjMgmt', NULL, 0, 0, 'tblTXDesignMgmt', 0),
(2009, 'Project_Weight_RelationFEED_Detailed_Comp', NULL, 0, 0, 'tblTXDesignMgmtCompact', 0),
(2025, 'QCoolingSeawaterTemperature', 1, 17000, 8010, NULL, 0),
(2032, 'QT_LNG_CtrlSys_CCS', 0, 0, 0, NULL, 0),
(2033, 'QT_LNG_CtrlSys_ComType_Cable', 0, 0, 0, NULL, 0),
(2034, 'QT_LNG_CtrlSys_ComType_Satellite', 0, 0, 0, NULL, 0),
(2036, 'QuartersDecommMhrs', 1, 31000, 13020, NULL, 0),
(2037, 'QuartersRemovalMhrs', 1, 31000, 13020, NULL, 0),
(2038, 'QuickerWeightHUCFactor', 1, 0, 0, NULL, 0),
(2039, 'ROVUptimeFactor', 1, 0, 0, NULL, 0),
(2040, 'RadioSystemWt', 1, 0, 0, NULL, 0),
(2053, 'ReferenceHeight', 1, 1000, 1000, NULL, 0),
(2054, 'RegDemandInterpTableIndependentVar', NULL, 0, 0, 'TabPRControlCommPowerDemand', 0),
(2066, 'RemoteControl_Size_te_Item', NULL, 0, 0, 'tblTFMassBLC', 0),
(2067, 'RescueAndRecoveryBoatFuelConsumption', 1, 32000, 15050, NULL, 0),
(2068, 'RiserAnodeMassPerSqM_kg_m2', 1, 42000, 24000, NULL, 0),
(2069, 'RiserLengthAdditional', 1, 1000, 1000, NULL, 0),
(2071, 'RiserSystemCostUnitRateCostVsRisersY', 1, 0, 0, NULL, 0),
(2072, 'RiserSystemCostUnitRateCostVsRisersZ', 1, 0, 0, NULL, 0),
(2077, 'RockInstallationMobDemob', 1, 22000, 6030, NULL, 0),
(2078, 'RtfOnAirSeparationUnitSize', NULL, 0, 0, 'tblRtfOnAirSeparationUnitSize', 0),
(2079, 'RtfOnSafety_VarRange', NULL, 0, 0, 'tblRtfOnSafety', 0),
(2080, 'RtfOnUtilFG_VarRange', NULL, 0, 0, 'tblRtfOnUtilFG', 0),
(2081, 'RtfOnUtilHM_VarLimit', NULL, 0, 0, 'tblRtfOnUtilHM', 0),
(2115, 'SKIDTYPEP2MWF', NULL, 0, 0, 'tblWIFineFilterWeights', 0),
(2116, 'SKIDTYPEP2MWVD', NULL, 0, 0, 'tblWIVacuumDeaeratorWeights', 0),
(2126, 'SatelliteSystemWt', 1, 0, 0, NULL, 0),
(2135, 'ScrubberDesignFactorK', 1, 0, 0, NULL, 0),
(2147, 'SelfPropelledTransportTimeMobDemob_day', 1, 22000, 6030, NULL, 0),
(2148, 'SelfPropelledTransportTimePerKnot_day_kn', 1, 0, 0, NULL, 0),
(2150, 'SemiSubHTVTransportTimeMobDemob_day', 1, 22000, 6030, NULL, 0),
(2151, 'SemiSubHTVTransportTimePerKnot_day_kn', 1, 0, 0, NULL, 0),
(2152, 'ServiceOperationVesselFuelConsumption', 1, 32000, 15050, NULL, 0),
(2153, 'ShoreApproachBeachVesselDurationsFlatDecreasingDiameter', NULL, 0, 0, 'tblShoreApproachBeachVesselDuration', 0),
(2154, 'ShoreApproachCliffVesselDurationsVTradeOffTallInverse', NULL, 0, 0, 'tblShoreApproachCliffVesselDuration', 0),
(2155, 'ShoreApproachFjordVesselDurationsFshapedInverse', NULL, 0, 0, 'tblShoreApproachFjordVesselDuration', 0),
(2160, 'ShuttleTankerMaxDistance', 1, 1000, 1010, NULL, 0),
(2163, 'Skid_UCL_CoolC_UCooling', NULL, 0, 0, 'tblUtilitiesCoolingMedium', 0),
(2164, 'Skid_UFS_FlareS_UFlareR', NULL, 0, 0, 'tblUtilitiesFlareSystem', 0),
(2165, 'Skid_UHM_HeatS_GasH', NULL, 0, 0, 'tblUtilitiesHeatingMedium', 0),
(2166, 'Skid_UPW_HydC_UdropIn', NULL, 0, 0, 'tblUtilitiesProducedWater', 0),
(2167, 'Skid_USL_SeaS_ESeaR', NULL, 0, 0, 'tblUtilitiesSeaWaterLiftSystem', 0),
(2168, 'SparIntegratedAtShore', 1, 0, 0, NULL, 0),
(2169, 'SparIntegratedInShore', 1, 0, 0, NULL, 0),
(2170, 'SparIntegratedOffshore', 1, 0, 0, NULL, 0),
(2171, 'SparSeparateAtShore', 1, 0, 0, NULL, 0),
(2172, 'SparSeparateInShore', 1, 0, 0, NULL, 0),
(2173, 'SparSeparateOffshore', 1, 0, 0, NULL, 0),
(2174, 'SpeedOfCraneRetrievalFromSeabedEmpty', 1, 44000, 26010, NULL, 0),
(2175, 'SpeedOfCraneRetrievalFromSeabedLoaded', 1, 44000, 26010, NULL, 0),
(2176, 'SpeedOfLoweringSpoolPieceToSeabed', 1, 44000, 26010, NULL, 0),
(2177, 'SpeedOfLoweringSubseaItemOntoSeabed', 1, 44000, 26010, NULL, 0),
(2180, 'SteelConstructionCost_BuriedArcticTundra', 1, 0, 0, NULL, 0),
(2181, 'SteelConstructionCost_BuriedDesert', 1, 0, 0, NULL, 0),
(2182, 'SteelConstructionCost_BuriedGrassland', 1, 0, 0, NULL, 0),
(2183, 'SteelConstructionCost_BuriedJungle', 1, 0, 0, NULL, 0),
(2184, 'SteelConstructionCost_BuriedMountainous', 1, 0, 0, NULL, 0),
(2185, 'SteelConstructionCost_BuriedSwamp', 1, 0, 0, NULL, 0),
(2186, 'SteelConstructionCost_BuriedUrban', 1, 0, 0, NULL, 0),
(2187, 'SteelConstructionCost_ElevatedArcticTundra', 1, 0, 0, NULL, 0),
(2188, 'SteelConstructionCost_ElevatedDesert', 1, 0, 0, NULL, 0),
(2189, 'SteelConstructionCost_ElevatedGrassland', 1, 0, 0, NULL, 0),
(2190, 'SteelConstructionCost_ElevatedJungle', 1, 0, 0, NULL, 0),
(2191, 'SteelConstructionCost_ElevatedMountainous', 1, 0, 0, NULL, 0),
(2192, 'SteelConstructionCost_ElevatedSwamp', 1, 0, 0, NULL, 0),
(2193, 'SteelConstructionCost_ElevatedUrban', 1, 0, 0, NULL, 0),
(2194, 'SteelConstructionCost_SurfaceArcticTundra', 1, 0, 0, NULL, 0),
(2195, 'SteelConstructionCost_SurfaceDesert', 1, 0, 0, NULL, 0),
(2196, 'SteelConstructionCost_SurfaceGrassland', 1, 0, 0, NULL, 0),
(2197, 'SteelConstructionCost_SurfaceJungle', 1, 0, 0, NULL, 0),
(2198, 'SteelConstructionCost_SurfaceMountainous', 1, 0, 0, NULL, 0),
(2199, 'SteelConstructionCost_SurfaceSwamp', 1, 0, 0, NULL, 0),
(2200, 'SteelConstructionCost_SurfaceUrban', 1, 0, 0, NULL, 0),
(2201, 'SteelConstruction_ConstructionFactorBuriedArcticTundra', 1, 0, 0, NULL, 0),
(2202, 'SteelConstruction_ConstructionFactorBuriedDesert', 1, 0, 0, NULL, 0),
(2203, 'SteelConstruction_ConstructionFactorBuriedGrassland', 1, 0, 0, NULL, 0),
(2204, 'SteelConstruction_ConstructionFactorBuriedJungle', 1, 0, 0, NULL, 0),
(2205, 'SteelConstruction_ConstructionFactorBuriedMountainous', 1, 0, 0, NULL, 0),
(2206, 'SteelConstruction_ConstructionFactorBuriedSwamp', 1, 0, 0, NULL, 0),
(2207, 'SteelConstruction_ConstructionFactorBuriedUrban', 1, 0, 0, NULL, 0),
(2208, 'SteelConstruction_ConstructionFactorElevatedArcticTundra', 1, 0, 0, NULL, 0),
(2209, 'SteelConstruction_ConstructionFactorElevatedDesert', 1, 0, 0, NULL, 0),
(2210, 'SteelConstruction_ConstructionFactorElevatedGrassland', 1, 0, 0, NULL, 0),
(2211, 'SteelConstruction_ConstructionFactorElevatedJungle', 1, 0, 0, NULL, 0),
(2212, 'SteelConstruction_ConstructionFactorElevatedMountainous', 1, 0, 0, NULL, 0),
(2213, 'SteelConstruction_ConstructionFactorElevatedSwamp', 1, 0, 0, NULL, 0),
(2214, 'SteelConstruction_ConstructionFactorElevatedUrban', 1, 0, 0, NULL, 0),
(2215, 'SteelConstruction_ConstructionFactorSurfaceArcticTundra', 1, 0, 0, NULL, 0),
(2216, 'SteelConstruction_ConstructionFactorSurfaceDesert', 1, 0, 0, NULL, 0),
(2217, 'SteelConstruction_ConstructionFactorSurfaceGrassland', 1, 0, 0, NULL, 0),
(2218, 'SteelConstruction_ConstructionFactorSurfaceJungle', 1, 0, 0, NULL, 0),
(2219, 'SteelConstruction_ConstructionFactorSurfaceMountainous', 1, 0, 0, NULL, 0),
(2220, 'SteelConstruction_ConstructionFactorSurfaceSwamp', 1, 0, 0, NULL, 0),
(2221, 'SteelConstruction_ConstructionFactorSurfaceUrban', 1, 0, 0, NULL, 0),
(2236, 'SteelConstruction_TerrainFactorArcticTundra', 1, 0, 0, NULL, 0),
(2237, 'SteelConstruction_TerrainFactorDesert', 1, 0, 0, NULL, 0),
(2238, 'SteelConstruction_TerrainFactorGrassland', 1, 0, 0, NULL, 0),
(2239, 'SteelConstruction_TerrainFactorJungle', 1, 0, 0, NULL, 0),
(2240, 'SteelConstruction_TerrainFactorMountains', 1, 0, 0, NULL, 0),
(2241, 'SteelConstruction_TerrainFactorSwamp', 1, 0, 0, NULL, 0),
(2242, 'SteelConstruction_TerrainFactorUrban', 1, 0, 0, NULL, 0),
(2246, 'StingerUlsBendingMoment', 1, 1000, 1010, NULL, 0),
(2253, 'SubseaTieBackOrTQRTieBackDistance', 1, 1000, 1010, NULL, 0),
(2254, 'SubseaWellHippsDiverlessInspectionMaintenanceTime', 1, 22000, 6020, NULL, 0),
(2255, 'SubseaWellHippsInspectionMaintenanceTime', 1, 22000, 6020, NULL, 0),
(2257, 'SupplyBoatFuelConsumption', 1, 32000, 15050, NULL, 0),
(2261, 'SurveyVesselFuelConsumption', 1, 32000, 15050, NULL, 0),
(2262, 'TBlastWall', NULL, 0, 0, 'tblTXABHazVolBlastWall', 0),
(2263, 'TConComms', NULL, 0, 0, 'tblTXABHazVolConComms', 0),
(2266, 'TDrilling', NULL, 0, 0, 'tblTXABHazVolDrilling', 0),
(2267, 'TEleBldg', NULL, 0, 0, 'tblTXABHazVolElectricalBuildings', 0),
(2269, 'TFacSubs', NULL, 0, 0, 'tblTXABHazVolFacilitiesForSubsea', 0),
(2270, 'TFlare', NULL, 0, 0, 'tblTXABHazVolFlare', 0),
(2280, 'TGasCompExp', NULL, 0, 0, 'tblTXABHazVolGasCompExp', 0),
(2281, 'TGasCompGIGL', NULL, 0, 0, 'tblTXABHazVolGasCompGIGL', 0),
(2282, 'TGasProcessing', NULL, 0, 0, 'tblTXABHazVolGasPro', 0),
(2284, 'TLPIntegratedAtShore', 1, 0, 0, NULL, 0),
(2285, 'TLPIntegratedInShore', 1, 0, 0, NULL, 0),
(2286, 'TLPIntegratedOffshore', 1, 0, 0, NULL, 0),
(2287, 'TLPSeparateAtShore', 1, 0, 0, NULL, 0),
(2288, 'TLPSeparateInShore', 1, 0, 0, NULL, 0),
(2289, 'TLPSeparateOffshore', 1, 0, 0, NULL, 0),
(2290, 'TMatElec', NULL, 0, 0, 'tblTXABHazVolMatElec', 0),
(2291, 'TMatInstr', NULL, 0, 0, 'tblTXABHazVolMatInstr', 0),
(2292, 'TMatPipe', NULL, 0, 0, 'tblTXABHazVolMatPipe', 0),
(2293, 'TMatSteel', NULL, 0, 0, 'tblTXABHazVolMatSteel', 0),
(2295, 'TOilExport', NULL, 0, 0, 'tblTXABHazVolOilExp', 0),
(2296, 'TOilProcessing', NULL, 0, 0, 'tblTXABHazVolOilPro', 0),
(2297, 'TQuarters', NULL, 0, 0, 'tblTXABHazVolQuarters', 0),
(2298, 'TTXMat', NULL, 0, 0, 'tblTXABHazVolMatOthers', 0),
(2299, 'TTXPower', NULL, 0, 0, 'tblTXABHazVolPower', 0),
(2300, 'TUtils', NULL, 0, 0, 'tblTXABHazVolUtils', 0),
(2301, 'TWaterInj', NULL, 0, 0, 'tblTXABHazVolWaterInj', 0),
(2302, 'TWell', NULL, 0, 0, 'tblTXABHazVolWellhead', 0),
(2305, 'TabPRChemicalInjection_OilStorageChemicalGroup', 1, 0, 0, NULL, 0),
(2306, 'TabPRChemicalInjection_OtherStorageChemicalGroup', 1, 0, 0, NULL, 0),
(2307, 'TabPRChemicalInjection_WaterStorageChemicalGroup', 1, 0, 0, NULL, 0),
(2308, 'TabPRChemicalInjection_WellpadsStorageChemicalGroup', 1, 0, 0, NULL, 0),
(2310, 'TabPRUtilities_ClosedDrain_DisposalWaterDispWeight_te_per_te', 1, 0, 0, NULL, 0),
(2311, 'TabPRUtilities_ClosedDrain_ExportPumpGasWeight_te_per_te', 1, 0, 0, NULL, 0),
(2312, 'TabPRUtilities_ClosedDrain_ExportPumpLPGWeight_te_per_te', 1, 0, 0, NULL, 0),
(2313, 'TabPRUtilities_ClosedDrain_ExportPumpsNGLWeight_te_per_te', 1, 0, 0, NULL, 0),
(2314, 'TabPRUtilities_ClosedDrain_ExportPumpsOilWeight_te_per_te', 1, 0, 0, NULL, 0),
(2315, 'TabPRUtilities_ClosedDrain_FlowlineManifoldsWeight_te_per_te', 1, 0, 0, NULL, 0),
(2316, 'TabPRUtilities_ClosedDrain_GasCompWeight_te_per_te', 1, 0, 0, NULL, 0),
(2317, 'TabPRUtilities_ClosedDrain_GasProcAmineWeight_te_per_te', 1, 0, 0, NULL, 0),
(2318, 'TabPRUtilities_ClosedDrain_GasProcCoolWeight_te_per_te', 1, 0, 0, NULL, 0),
(2319, 'TabPRUtilities_ClosedDrain_GasProcDehyWeight_te_per_te', 1, 0, 0, NULL, 0),
(2320, 'TabPRUtilities_ClosedDrain_GasProcGlyDehyWeight_te_per_te', 1, 0, 0, NULL, 0),
(2321, 'TabPRUtilities_ClosedDrain_GasProcHgWeight_te_per_te', 1, 0, 0, NULL, 0),
(2322, 'TabPRUtilities_ClosedDrain_GasProcLPSepWeight_te_per_te', 1, 0, 0, NULL, 0),
(2323, 'TabPRUtilities_ClosedDrain_GasProcLTSWeight_te_per_te', 1, 0, 0, NULL, 0),
(2324, 'TabPRUtilities_ClosedDrain_GasProcMoleWeight_te_per_te', 1, 0, 0, NULL, 0),
(2325, 'TabPRUtilities_ClosedDrain_GasProcNGLWeight_te_per_te', 1, 0, 0, NULL, 0),
(2326, 'TabPRUtilities_ClosedDrain_GasProcReFridgeWeight_te_per_te', 1, 0, 0, NULL, 0),
(2327, 'TabPRUtilities_ClosedDrain_GasProcSDrainWeight_te_per_te', 1, 0, 0, NULL, 0),
(2328, 'TabPRUtilities_ClosedDrain_GasProcSepWeight_te_per_te', 1, 0, 0, NULL, 0),
(2329, 'TabPRUtilities_ClosedDrain_GasProcSulphurPlantWeight_te_per_te', 1, 0, 0, NULL, 0),
(2330, 'TabPRUtilities_ClosedDrain_GasProcTGTreaterWeight_te_per_te', 1, 0, 0, NULL, 0),
(2331, 'TabPRUtilities_ClosedDrain_GasProcZincWeight_te_per_te', 1, 0, 0, NULL, 0),
(2332, 'TabPRUtilities_ClosedDrain_LiquidExportWeight_te_per_te', 1, 0, 0, NULL, 0),
(2333, 'TabPRUtilities_ClosedDrain_LiquidStorageAboveGroundWeight_te_per_m3', 1, 0, 0, NULL, 0),
(2334, 'TabPRUtilities_ClosedDrain_OilProcCoolingWeight_te_per_te', 1, 0, 0, NULL, 0),
(2335, 'TabPRUtilities_ClosedDrain_OilProcDeHDesaltWeight_te_per_te', 1, 0, 0, NULL, 0),
(2336, 'TabPRUtilities_ClosedDrain_OilProcDeHRegVesselWeight_te_per_te', 1, 0, 0, NULL, 0),
(2337, 'TabPRUtilities_ClosedDrain_OilProcDesaltTankWeight_te_per_te', 1, 0, 0, NULL, 0),
(2338, 'TabPRUtilities_ClosedDrain_OilProcDesaltWeight_te_per_te', 1, 0, 0, NULL, 0),
(2339, 'TabPRUtilities_ClosedDrain_OilProcHeatNodeWeight_te_per_te', 1, 0, 0, NULL, 0),
(2340, 'TabPRUtilities_ClosedDrain_OilProcSepWeight_te_per_te', 1, 0, 0, NULL, 0),
(2341, 'TabPRUtilities_ClosedDrain_PowerGenWeight_te_per_te', 1, 0, 0, NULL, 0),
(2342, 'TabPRUtilities_ClosedDrain_SteamProductionWeight_te_per_te', 1, 0, 0, NULL, 0),
(2344, 'TabPRUtilities_DieselFuelStorage_Firefighting_te_per_te', 1, 0, 0, NULL, 0),
(2345, 'TabPRUtilities_DieselFuelStorage_PowerGen_te_per_te', 1, 0, 0, NULL, 0),
(2347, 'TabPRUtilities_FirefightingWt', NULL, 0, 0, 'TabPRSafety', 0),
(2349, 'TabPRUtilities_FuelGas_GasCompWeight_te_per_te', 1, 0, 0, NULL, 0),
(2350, 'TabPRUtilities_FuelGas_GasProcAmineTreatWeight_te_per_te', 1, 0, 0, NULL, 0),
(2351, 'TabPRUtilities_FuelGas_GasProcGlyDehyWeight_te_per_te', 1, 0, 0, NULL, 0),
(2352, 'TabPRUtilities_FuelGas_GasProcMolSieveWeight_te_per_te', 1, 0, 0, NULL, 0),
(2353, 'TabPRUtilities_FuelGas_OilProcDehRegVesselWeight_te_per_te', 1, 0, 0, NULL, 0),
(2354, 'TabPRUtilities_FuelGas_OilProcHeatNodeWeight_te_per_te', 1, 0, 0, NULL, 0),
(2355, 'TabPRUtilities_FuelGas_OilProcSepWeight_te_per_te', 1, 0, 0, NULL, 0),
(2356, 'TabPRUtilities_FuelGas_PowerGenWeight_te_per_te', 1, 0, 0, NULL, 0),
(2357, 'TabPRUtilities_FuelGas_SteamGenerationWeight_te_per_te', 1, 0, 0, NULL, 0),
(2358, 'TabPRUtilities_FuelGas_SteamOilWeight_te_per_te', 1, 0, 0, NULL, 0),
(2359, 'TabPRUtilities_FuelGas_WaterInjWeight_te_per_te', 1, 0, 0, NULL, 0),
(2365, 'TabPRUtilities_ReliefFlare_CO2Weight_te_per_te', 1, 0, 0, NULL, 0),
(2366, 'TabPRUtilities_ReliefFlare_DisposalWaterDispWeight_te_per_te', 1, 0, 0, NULL, 0),
(2367, 'TabPRUtilities_ReliefFlare_ExportPumpGasWeight_te_per_te', 1, 0, 0, NULL, 0),
(2368, 'TabPRUtilities_ReliefFlare_FlowlineManifoldsWeight_te_per_te', 1, 0, 0, NULL, 0),
(2369, 'TabPRUtilities_ReliefFlare_GasCompWeight_te_per_te', 1, 0, 0, NULL, 0),
(2370, 'TabPRUtilities_ReliefFlare_GasMeteringWeight_te_per_te', 1, 0, 0, NULL, 0),
(2371, 'TabPRUtilities_ReliefFlare_GasPipelinePumpsWeight_te_per_te', 1, 0, 0, NULL, 0),
(2372, 'TabPRUtilities_ReliefFlare_GasProcAmineTreatWeight_te_per_te', 1, 0, 0, NULL, 0),
(2373, 'TabPRUtilities_ReliefFlare_GasProcCoolingWeight_te_per_te', 1, 0, 0, NULL, 0),
(2374, 'TabPRUtilities_ReliefFlare_GasProcDehyWeight_te_per_te', 1, 0, 0, NULL, 0),
(2375, 'TabPRUtilities_ReliefFlare_GasProcGlyDehyWeight_te_per_te', 1, 0, 0, NULL, 0),
(2376, 'TabPRUtilities_ReliefFlare_GasProcLPSepWeight_te_per_te', 1, 0, 0, NULL, 0),
(2377, 'TabPRUtilities_ReliefFlare_GasProcLTSWeight_te_per_te', 1, 0, 0, NULL, 0),
(2378, 'TabPRUtilities_ReliefFlare_GasProcMolSieveWeight_te_per_te', 1, 0, 0, NULL, 0),
(2379, 'TabPRUtilities_ReliefFlare_GasProcNGLWeight_te_per_te', 1, 0, 0, NULL, 0),
(2380, 'TabPRUtilities_ReliefFlare_GasProcRefrigeWeight_te_per_te', 1, 0, 0, NULL, 0),
(2381, 'TabPRUtilities_ReliefFlare_GasProcS_RemovalWeight_te_per_te', 1, 0, 0, NULL, 0),
(2382, 'TabPRUtilities_ReliefFlare_GasProcSepWeight_te_per_te', 1, 0, 0, NULL, 0),
(2383, 'TabPRUtilities_ReliefFlare_GasProcTGTreaterWeight_te_per_te', 1, 0, 0, NULL, 0),
(2384, 'TabPRUtilities_ReliefFlare_GasProcTurbExpWeight_te_per_te', 1, 0, 0, NULL, 0),
(2385, 'TabPRUtilities_ReliefFlare_LiquidExportWeight_te_per_te', 1, 0, 0, NULL, 0),
(2386, 'TabPRUtilities_ReliefFlare_LiquidStorageAbovegroundWeight_te_per_m3', 1, 0, 0, NULL, 0),
(2387, 'TabPRUtilities_ReliefFlare_N2ProdWeight_te_per_te', 1, 0, 0, NULL, 0),
(2388, 'TabPRUtilities_ReliefFlare_NGLPipelineWeight_te_per_te', 1, 0, 0, NULL, 0),
(2389, 'TabPRUtilities_ReliefFlare_OilPipelineWeight_te_per_te', 1, 0, 0, NULL, 0),
(2390, 'TabPRUtilities_ReliefFlare_OilProcCoolingWeight_te_per_te', 1, 0, 0, NULL, 0),
(2391, 'TabPRUtilities_ReliefFlare_OilProcDeHydRegVesselWeight_te_per_te', 1, 0, 0, NULL, 0),
(2392, 'TabPRUtilities_ReliefFlare_OilProcDehDesaltWeight_te_per_te', 1, 0, 0, NULL, 0),
(2393, 'TabPRUtilities_ReliefFlare_OilProcDesaltTankWeight_te_per_te', 1, 0, 0, NULL, 0),
(2394, 'TabPRUtilities_ReliefFlare_OilProcDesaltWeight_te_per_te', 1, 0, 0, NULL, 0),
(2395, 'TabPRUtilities_ReliefFlare_OilProcHeatNodeWeight_te_per_te', 1, 0, 0, NULL, 0),
(2396, 'TabPRUtilities_ReliefFlare_OilProcSepWeight_te_per_te', 1, 0, 0, NULL, 0),
(2397, 'TabPRUtilities_ReliefFlare_PowerGenWeight_te_per_te', 1, 0, 0, NULL, 0),
(2398, 'TabPRUtilities_ReliefFlare_SteamProductionWeight_te_per_te', 1, 0, 0, NULL, 0),
(2399, 'TabPRUtilities_ReliefFlare_ZincTreatWeight_te_per_te', 1, 0, 0, NULL, 0),
(2423, 'TechGlobalTabGasPropsElectricCompressorCentrifugal', 1, 0, 0, NULL, 0),
(2424, 'TechGlobalTabGasPropsElectricCompressorReciprocating', 1, 0, 0, NULL, 0),
(2442, 'ThresholdWaterDepthForTrawlerProtection', 1, 1000, 1000, NULL, 0),
(2479, 'UsageFactor_GasPipeline_Offshore', 1, 0, 0, NULL, 0),
(2480, 'UsageFactor_GasPipeline_Onshore', 1, 0, 0, NULL, 0),
(2481, 'UsageFactor_GasPipeline_Riser', 1, 0, 0, NULL, 0),
(2489, 'UtilitiesDecommMhrs', 1, 31000, 13020, NULL, 0),
(2490, 'UtilitiesRemovalMhrs', 1, 31000, 13020, NULL, 0),
(2491, 'VFDWEIGHTTECHAIR', NULL, 0, 0, 'tblTxVfdTechAir', 0),
(2492, 'VFDWEIGHTTECHWATER', NULL, 0, 0, 'tblTxVfdTechWater', 0),
(2493, 'VapourisationExportLNGFootprintConversionRatio', 1, 95000, 63010, NULL, 0),
(2494, 'VesselTransitSpeed', 1, 44000, 26100, NULL, 0),
(2496, 'WFO_COMMON_GEN01__Barge___MobDemob__Days_', 1, 22000, 6030, NULL, 0),
(2497, 'WFO_LARGEAHTS__MobDemob_days', 1, 22000, 6030, NULL, 0),
(2498, 'WFO_LightCSV__MobDemob_days', 1, 22000, 6030, NULL, 0),
(2499, 'WFO_MEDIUMAHTS__MobDemob_days', 1, 22000, 6030, NULL, 0),
(2500, 'WFO_VESSELDATA_CABLELAYINGVESSEL__MobDemob_days', 1, 22000, 6030, NULL, 0),
(2501, 'WFO_VESSELDATA_HEAVYLIFTVESSEL__MobDemob_days', 1, 22000, 6030, NULL, 0),
(2502, 'WFO_VESSELDATA_ROCKINSTALL__MobDemob_days', 1, 22000, 6030, NULL, 0),
(2503, 'WFO_VESSELDATA_ROCKINSTALL__Rockinstallationprocess_hrsPERKM', 1, 48000, 27010, NULL, 0),
(2504, 'WFO_VESSELDATA_SURVEYING__Labourproduction_metrePERMAN_day', 1, 44000, 26020, NULL, 0),
(2505, 'WFO_VESSELDATA_SURVEYING__MobDemob_days', 1, 22000, 6030, NULL, 0),
(2506, 'WFO_VESSELDATA_TRENCH__MobDemob_days', 1, 22000, 6030, NULL, 0),
(2510, 'WasteHeatRecovery_Onshore_HeatRecCost_GE8MW', 1, 0, 0, NULL, 0),
(2511, 'WasteHeatRecovery_Onshore_HeatRecCost_LT8MW', 1, 0, 0, NULL, 0),
(2512, 'WaterInjDecommMhrs', 1, 31000, 13020, NULL, 0),
(2513, 'WaterInjRemovalMhrs', 1, 31000, 13020, NULL, 0),
(2517, 'WellheadDecommMhrs', 1, 31000, 13020, NULL, 0),
(2518, 'WellheadRemovalMhrs', 1, 31000, 13020, NULL, 0),
(2519, 'WetTowTransportTimeMobDemob_day', 1, 22000, 6030, NULL, 0),
(2520, 'WetTowTransportTimePerKnot_day_kn', 1, 0, 0, NULL, 0),
(2521, 'WindFarmOffshore_InstlnVsl_DefaultWthrDwntm_Pcnt', 1, 0, 0, NULL, 0),
(2522, 'WinterisationFactorCivilFoundation', 1, 0, 0, NULL, 0),
(2523, 'WinterisationFactorCivilFoundationMaterials', 1, 0, 0, NULL, 0),
(2524, 'WinterisationFactorElectrical', 1, 0, 0, NULL, 0),
(2525, 'WinterisationFactorInstruments', 1, 0, 0, NULL, 0),
(2526, 'WinterisationFactorOthers', 1, 0, 0, NULL, 0),
(2527, 'WinterisationFactorPiping', 1, 0, 0, NULL, 0),
(2528, 'WinterisationFactorSteelwork', 1, 0, 0, NULL, 0),
(2538, '_DoNotUse_TXQuarterAccommCount', NULL, 0, 0, 'tblTXQuarterCabinWeights', 0),
(2543, '_TXQuarter_AccommInGenericSS', 1, 0, 0, NULL, 0),
(2544, '_TXQuarter_AccommInSS2ndGen', 1, 0, 0, NULL, 0),
(2545, '_TXQuarter_AccommInSS3rdGen', 1, 0, 0, NULL, 0),
(2546, '_TXQuarter_AccommInTanker', 1, 0, 0, NULL, 0),
(2547, '_TXQuarter_HelidckWeight_Lrg', 1, 13000, 4010, NULL, 0),
(2548, '_TXQuarter_HelidckWeight_Med', 1, 13000, 4010, NULL, 0),
(2549, '_TXQuarter_HelidckWeight_Med_Flt', 1, 13000, 4010, NULL, 0),
(2550, '_TXQuarter_HelidckWeight_Small', 1, 13000, 4010, NULL, 0),
(2551, '_TXQuarter_HelideckThreshold', 1, 0, 0, NULL, 0),
(2552, '_TXQuarter_HelidkWeight_Es', 1, 0, 0, NULL, 0),
(2553, '_TXQuarter_HelidkWeight_Lgt', 1, 0, 0, NULL, 0),
(2554, '_TXQuarter_MenPerCabinFixed', 1, 0, 0, NULL, 0),
(2555, '_TXQuarter_MenPerCabinFloating', 1, 0, 0, NULL, 0),
(2556, '_TXQuarter_ShelterWeight_12man', 1, 13000, 4010, NULL, 0),
(2557, '_TXQuarter_ShelterWeight_4man', 1, 13000, 4010, NULL, 0),
(2558, '_TXQuarter_ShelterWeight_8man', 1, 13000, 4010, NULL, 0),
(2560, 'cnvFlushingHrToDays', 1, 0, 0, NULL, 0),
(2561, 'defaultTrawlProtectionDepthM', 1, 1000, 1000, NULL, 0),
(2562, 'flushRateBlastWallM3HrLine', 1, 0, 0, NULL, 0),
(2563, 'flushRateCommControlM3HrLine', 1, 0, 0, NULL, 0),
(2564, 'flushRateDrillingM3HrLine', 1, 0, 0, NULL, 0),
(2565, 'flushRateElectricalBuildingsM3HrLine', 1, 0, 0, NULL, 0),
(2566, 'flushRateFacilForSubseaM3HrLine', 1, 0, 0, NULL, 0),
(2567, 'flushRateFlareM3HrLine', 1, 0, 0, NULL, 0),
(2568, 'flushRateGasCompressionInjectionM3HrLine', 1, 0, 0, NULL, 0),
(2569, 'flushRateGasCompressionM3HrLine', 1, 0, 0, NULL, 0),
(2570, 'flushRateGasProcessingM3HrLine', 1, 0, 0, NULL, 0),
(2571, 'flushRateMatPipingM3HrLine', 1, 0, 0, NULL, 0),
(2572, 'flushRateOilExportM3HrLine', 1, 0, 0, NULL, 0),
(2573, 'flushRateOilProcessingM3HrLine', 1, 0, 0, NULL, 0),
(2574, 'flushRatePowerM3HrLine', 1, 0, 0, NULL, 0),
(2575, 'flushRateQuartersM3HrLine', 1, 0, 0, NULL, 0),
(2576, 'flushRateUtilitiesM3HrLine', 1, 0, 0, NULL, 0),
(2577, 'flushRateWaterInjectionM3HrLine', 1, 0, 0, NULL, 0),
(2578, 'flushRateWellheadM3HrLine', 1, 0, 0, NULL, 0),
(2579, 'inertRateBlastWallNm3HrLine', 1, 0, 0, NULL, 0),
(2580, 'inertRateCommControlNm3HrLine', 1, 0, 0, NULL, 0),
(2581, 'inertRateDrillingNm3HrLine', 1, 0, 0, NULL, 0),
(2582, 'inertRateElectricalBuildingsNm3HrLine', 1, 0, 0, NULL, 0),
(2583, 'inertRateFacilForSubseaNm3HrLine', 1, 0, 0, NULL, 0),
(2584, 'inertRateFlareNm3HrLine', 1, 0, 0, NULL, 0),
(2585, 'inertRateGasCompressionInjectionNm3HrLine', 1, 0, 0, NULL, 0),
(2586, 'inertRateGasCompressionNm3HrLine', 1, 0, 0, NULL, 0),
(2587, 'inertRateGasProcessingNm3HrLine', 1, 0, 0, NULL, 0),
(2588, 'inertRateMatPipingNm3HrLine', 1, 0, 0, NULL, 0),
(2589, 'inertRateOilExportNm3HrLine', 1, 0, 0, NULL, 0),
(2590, 'inertRateOilProcessingNm3HrLine', 1, 0, 0, NULL, 0),
(2591, 'inertRatePowerNm3HrLine', 1, 0, 0, NULL, 0),
(2592, 'inertRateQuartersNm3HrLine', 1, 0, 0, NULL, 0),
(2593, 'inertRateUtilitiesNm3HrLine', 1, 0, 0, NULL, 0),
(2594, 'inertRateWaterInjectionNm3HrLine', 1, 0, 0, NULL, 0),
(2595, 'inertRateWellheadNm3HrLine', 1, 0, 0, NULL, 0),
(2596, 'layAdditionalPipeSplitDiameter300', 1, 1000, 1070, NULL, 0),
(2597, 'layAdditionalPipeSplitDiameter50', 1, 1000, 1070, NULL, 0),
(2598, 'layAdditionalStingerPassesDiameter300', 1, 22000, 6020, NULL, 0),
(2599, 'layAdditionalStingerPassesDiameter50', 1, 22000, 6020, NULL, 0),
(2600, 'layMobDemobTimeShortRangeAnchor', 1, 22000, 6020, NULL, 0),
(2602, 'spoolMobAndDemobTimeUniversal', 1, 22000, 6020, NULL, 0),
(2609, 'tblRtfOnMassBLC', NULL, 0, 0, 'tblRtfOnMassBLC', 0),
(2610, 'tblRtfOnMassCCS', NULL, 0, 0, 'tblRtfOnMassCCS', 0),
(2611, 'tblRtfOnMassDCS', NULL, 0, 0, 'tblRtfOnMassDCS', 0),
(2614, 'tblShoreApproachBeachVesselDurationTItem', NULL, 0, 0, 'tblShoreApproachBeachVesselDuration', 0),
(2615, 'tblShoreApproachCliffVesselDurationTItem', NULL, 0, 0, 'tblShoreApproachCliffVesselDuration', 0),
(2616, 'tblShoreApproachFjordVesselDurationTItem', NULL, 0, 0, 'tblShoreApproachFjordVesselDuration', 0),
(2621, 'tblUtilities_to_TabProjSite_when_CoolingMedium', NULL, 0, 0, 'tblUtilitiesCoolingMedium', 0),
(2622, 'tblUtilities_to_TabProjeSite_when_HeatingMedium', NULL, 0, 0, 'tblUtilitiesHeatingMedium', 0),
(2623, 'tblWI_FineFilterWeights', NULL, 0, 0, 'tblWIFineFilterWeights', 0),
(2624, 'tblWI_VacuumDeaeratorWeights', NULL, 0, 0, 'tblWIVacuumDeaeratorWeights', 0),
(2630, 'LineDropTemperature', 1, 0, 0, NULL, 0),
(2631, 'Pipeline_exit_press', 1, 0, 0, NULL, 0),
(2632, 'SubseaHippsStructureWeight', 1, 0, 0, NULL, 0),
(2634, 'CostDatabaseLookupTableHippsPressureColumn', 1, 0, 0, NULL, 0),
(2635, 'CostDatabaseLookupTableHippsUnitRateColumn', 1, 0, 0, NULL, 0),
(2636, 'SubseaMultiphasePumpEfficiencyTable', NULL, 0, 0, 'TabSSMPPEfficiency', 0),
(2637, 'SubseaMultiphasePumpMaximumPowerPerPump', 1, 15000, 7020, NULL, 0),
(2638, 'InfrastructureConstructionCampSinglePhase', 0, 0, 0, NULL, 0),
(2639, 'InfrastructureConstructionCampDuration', NULL, 0, 0, 'tblIFConstructionCampSize', 0),
(2640, 'HousingSelected', 0, 0, 0, NULL, 0),
(2641, 'DrillingCurves', NULL, 0, 0, 'tblDrillingCurves', 0),
(2642, 'DrillingRigDepthLimit', 1, 0, 0, NULL, 0),
(15501, 'DataItem15501', 1, 1000, 1000, NULL, 0),
(30009, 'DataItem30009', 1, 0, 0, NULL, 0),
(30101, 'DataItem30101', 1, 0, 0, NULL, 0),
(30111, 'DataItem30111', 1, 0, 0, NULL, 0),
(30137, 'DataItem30137', 1, 0, 0, NULL, 0),
(30327, 'DataItem30327', 1, 0, 0, NULL, 0),
(30367, 'DataItem30367', 1, 0, 0, NULL, 0),
(30407, 'DataItem30407', 1, 0, 0, NULL, 0),
(30447, 'DataItem30447', 1, 0, 0, NULL, 0),
(100001, 'TabTXSecondaryBulksBasebulks.PtfwtpipesAndSpoolsWtBulkSum', 1, 0, 0, NULL, 0),
(100002, 'TabTXSecondaryBulksBasebulks.PtfwtpipesAndSpoolsOwfSum', 1, 0, 0, NULL, 0),
(100003, 'TabTXSecondaryBulksBasebulks.PtfwtpipesAndSpoolsPiping', 1, 0, 0, NULL, 0),
(100004, 'TabTXSecondaryBulksBasebulks.PtfwtpipesAndSpoolsElectrical', 1, 0, 0, NULL, 0),
(100005, 'TabTXSecondaryBulksBasebulks.PtfwtpipesAndSpoolsInstruments', 1, 0, 0, NULL, 0),
(100006, 'TabTXSecondaryBulksBasebulks.PtfwtpipesAndSpoolsOther', 1, 0, 0, NULL, 0),
(100007, 'TabTXSecondaryBulksBasebulks.WellheadWtBulkSum', 1, 0, 0, NULL, 0),
(100008, 'TabTXSecondaryBulksBasebulks.WellheadWtBulkSumHighpressure', 1, 0, 0, NULL, 0),
(100009, 'TabTXSecondaryBulksBasebulks.WellheadOwfSum', 1, 0, 0, NULL, 0),
(100010, 'TabTXSecondaryBulksBasebulks.WellheadOwfSumHighpressure', 1, 0, 0, NULL, 0),
(100011, 'TabTXSecondaryBulksBasebulks.WellheadPiping', 1, 0, 0, NULL, 0),
(100012, 'TabTXSecondaryBulksBasebulks.WellheadPipingHighpressure', 1, 0, 0, NULL, 0),
(100013, 'TabTXSecondaryBulksBasebulks.WellheadElectrical', 1, 0, 0, NULL, 0),
(100014, 'TabTXSecondaryBulksBasebulks.WellheadElectricalHighpressure', 1, 0, 0, NULL, 0),
(100015, 'TabTXSecondaryBulksBasebulks.WellheadIecsInstruments', 1, 0, 0, NULL, 0),
(100016, 'TabTXSecondaryBulksBasebulks.WellheadIecsInstrumentsHighpressure', 1, 0, 0, NULL, 0),
(100017, 'TabTXSecondaryBulksBasebulks.WellheadOther', 1, 0, 0, NULL, 0),
(100018, 'TabTXSecondaryBulksBasebulks.WellheadOtherHighpressure', 1, 0, 0, NULL, 0),
(100019, 'TabTXSecondaryBulksBasebulks.WellheadManifoldsWtBulkSum', 1, 0, 0, NULL, 0),
(100020, 'TabTXSecondaryBulksBasebulks.WellheadManifoldsWtBulkSumHighpressure', 1, 0, 0, NULL, 0),
(100021, 'TabTXSecondaryBulksBasebulks.WellheadManifoldsOwfSum', 1, 0, 0, NULL, 0),
(100022, 'TabTXSecondaryBulksBasebulks.WellheadManifoldsOwfSumHighpressure', 1, 0, 0, NULL, 0),
(100023, 'TabTXSecondaryBulksBasebulks.WellheadManifoldsPiping', 1, 0, 0, NULL, 0),
(100024, 'TabTXSecondaryBulksBasebulks.WellheadManifoldsPipingHighpressure', 1, 0, 0, NULL, 0),
(100025, 'TabTXSecondaryBulksBasebulks.WellheadManifoldsElectrical', 1, 0, 0, NULL, 0),
(100026, 'TabTXSecondaryBulksBasebulks.WellheadManifoldsElectricalHighpressure', 1, 0, 0, NULL, 0),
(100027, 'TabTXSecondaryBulksBasebulks.WellheadManifoldsInstruments', 1, 0, 0, NULL, 0),
(100028, 'TabTXSecondaryBulksBasebulks.WellheadManifoldsInstrumentsHighpressure', 1, 0, 0, NULL, 0),
(100029, 'TabTXSecondaryBulksBasebulks.WellheadManifoldsOther', 1, 0, 0, NULL, 0),
(100030, 'TabTXSecondaryBulksBasebulks.WellheadManifoldsOtherHighpressure', 1, 0, 0, NULL, 0),
(100031, 'TabTXSecondaryBulksBasebulks.MmMeterWtBulkSum', 1, 0, 0, NULL, 0),
(100032, 'TabTXSecondaryBulksBasebulks.MmMeterOwfSum', 1, 0, 0, NULL, 0),
(100033, 'TabTXSecondaryBulksBasebulks.MmMeterPiping', 1, 0, 0, NULL, 0),
(100034, 'TabTXSecondaryBulksBasebulks.MmMeterElectrical', 1, 0, 0, NULL, 0),
(100035, 'TabTXSecondaryBulksBasebulks.MmMeterInstruments', 1, 0, 0, NULL, 0),
(100036, 'TabTXSecondaryBulksBasebulks.MmMeterOther', 1, 0, 0, NULL, 0),
(100037, 'TabTXSecondaryBulksBasebulks.MpPigWtBulkSum', 1, 0, 0, NULL, 0),
(100038, 'TabTXSecondaryBulksBasebulks.MpPigOwfSum', 1, 0, 0, NULL, 0),
(100039, 'TabTXSecondaryBulksBasebulks.MpPigPiping', 1, 0, 0, NULL, 0),
(100040, 'TabTXSecondaryBulksBasebulks.MpPigElectrical', 1, 0, 0, NULL, 0),
(100041, 'TabTXSecondaryBulksBasebulks.MpPigInstruments', 1, 0, 0, NULL, 0),
(100042, 'TabTXSecondaryBulksBasebulks.MpPigOther', 1, 0, 0, NULL, 0),
(100043, 'TabTXSecondaryBulksBasebulks.OpseparationWtBulkSum', 1, 0, 0, NULL, 0),
(100044, 'TabTXSecondaryBulksBasebulks.OpseparationOwfSum', 1, 0, 0, NULL, 0),
(100045, 'TabTXSecondaryBulksBasebulks.OpseparationPiping', 1, 0, 0, NULL, 0),
(100046, 'TabTXSecondaryBulksBasebulks.OpseparationElectrical', 1, 0, 0, NULL, 0),
(100047, 'TabTXSecondaryBulksBasebulks.OpseparationInstruments', 1, 0, 0, NULL, 0),
(100048, 'TabTXSecondaryBulksBasebulks.OpseparationOthers', 1, 0, 0, NULL, 0),
(100049, 'TabTXSecondaryBulksBasebulks.OpdehydrationWtBulkSum', 1, 0, 0, NULL, 0),
(100050, 'TabTXSecondaryBulksBasebulks.OpdehydrationOwfSum', 1, 0, 0, NULL, 0),
(100051, 'TabTXSecondaryBulksBasebulks.OpdehydrationPiping', 1, 0, 0, NULL, 0),
(100052, 'TabTXSecondaryBulksBasebulks.OpdehydrationElectrical', 1, 0, 0, NULL, 0),
(100053, 'TabTXSecondaryBulksBasebulks.OpdehydrationInstruments', 1, 0, 0, NULL, 0),
(100054, 'TabTXSecondaryBulksBasebulks.OpdehydrationOthers', 1, 0, 0, NULL, 0),
(100055, 'TabTXSecondaryBulksBasebulks.OpheatingWtBulkSum', 1, 0, 0, NULL, 0),
(100056, 'TabTXSecondaryBulksBasebulks.OpheatingOwfSum', 1, 0, 0, NULL, 0),
(100057, 'TabTXSecondaryBulksBasebulks.OpheatingPiping', 1, 0, 0, NULL, 0),
(100058, 'TabTXSecondaryBulksBasebulks.OpheatingElectrical', 1, 0, 0, NULL, 0),
(100059, 'TabTXSecondaryBulksBasebulks.OpheatingInstruments', 1, 0, 0, NULL, 0),
(100060, 'TabTXSecondaryBulksBasebulks.OpheatingOthers', 1, 0, 0, NULL, 0),
(100061, 'TabTXSecondaryBulksBasebulks.OpffcoolingWtBulkSum', 1, 0, 0, NULL, 0),
(100062, 'TabTXSecondaryBulksBasebulks.OpffcoolingOwfSum', 1, 0, 0, NULL, 0),
(100063, 'TabTXSecondaryBulksBasebulks.OpffcoolingPiping', 1, 0, 0, NULL, 0),
(100064, 'TabTXSecondaryBulksBasebulks.OpffcoolingElectrical', 1, 0, 0, NULL, 0),
(100065, 'TabTXSecondaryBulksBasebulks.OpffcoolingInstruments', 1, 0, 0, NULL, 0),
(100066, 'TabTXSecondaryBulksBasebulks.OpffcoolingOthers', 1, 0, 0, NULL, 0),
(100067, 'TabTXSecondaryBulksBasebulks.OpsatcoolingWtBulkSum', 1, 0, 0, NULL, 0),
(100068, 'TabTXSecondaryBulksBasebulks.OpsatcoolingOwfSum', 1, 0, 0, NULL, 0),
(100069, 'TabTXSecondaryBulksBasebulks.OpsatcoolingPiping', 1, 0, 0, NULL, 0),
(100070, 'TabTXSecondaryBulksBasebulks.OpsatcoolingElectrical', 1, 0, 0, NULL, 0),
(100071, 'TabTXSecondaryBulksBasebulks.OpsatcoolingInstruments', 1, 0, 0, NULL, 0),
(100072, 'TabTXSecondaryBulksBasebulks.OpsatcoolingOthers', 1, 0, 0, NULL, 0),
(100073, 'TabTXSecondaryBulksBasebulks.OppheheatingWtBulkSum', 1, 0, 0, NULL, 0),
(100074, 'TabTXSecondaryBulksBasebulks.OppheheatingOwfSum', 1, 0, 0, NULL, 0),
(100075, 'TabTXSecondaryBulksBasebulks.OppheheatingPiping', 1, 0, 0, NULL, 0),
(100076, 'TabTXSecondaryBulksBasebulks.OppheheatingElectrical', 1, 0, 0, NULL, 0),
(100077, 'TabTXSecondaryBulksBasebulks.OppheheatingInstruments', 1, 0, 0, NULL, 0),
(100078, 'TabTXSecondaryBulksBasebulks.OppheheatingOthers', 1, 0, 0, NULL, 0),
(100079, 'TabTXSecondaryBulksBasebulks.OppheatingOwfSumWtBulkSum', 1, 0, 0, NULL, 0),
(100080, 'TabTXSecondaryBulksBasebulks.OppheatingOwfSumOwfSum', 1, 0, 0, NULL, 0),
(100081, 'TabTXSecondaryBulksBasebulks.OppheatingOwfSumPiping', 1, 0, 0, NULL, 0),
(100082, 'TabTXSecondaryBulksBasebulks.OppheatingOwfSumElectrical', 1, 0, 0, NULL, 0),
(100083, 'TabTXSecondaryBulksBasebulks.OppheatingOwfSumInstruments', 1, 0, 0, NULL, 0),
(100084, 'TabTXSecondaryBulksBasebulks.OppheatingOwfSumOthers', 1, 0, 0, NULL, 0),
(100085, 'TabTXSecondaryBulksBasebulks.OilexportWtBulkSum', 1, 0, 0, NULL, 0),
(100086, 'TabTXSecondaryBulksBasebulks.OilexportOwfSum', 1, 0, 0, NULL, 0),
(100087, 'TabTXSecondaryBulksBasebulks.OilexportPiping', 1, 0, 0, NULL, 0),
(100088, 'TabTXSecondaryBulksBasebulks.OilexportElectrical', 1, 0, 0, NULL, 0),
(100089, 'TabTXSecondaryBulksBasebulks.OilexportIecsInstruments', 1, 0, 0, NULL, 0),
(100090, 'TabTXSecondaryBulksBasebulks.OilexportOther', 1, 0, 0, NULL, 0),
(100091, 'TabTXSecondaryBulksBasebulks.OpigelWtBulkSum', 1, 0, 0, NULL, 0),
(100092, 'TabTXSecondaryBulksBasebulks.OpigelOwfSum', 1, 0, 0, NULL, 0),
(100093, 'TabTXSecondaryBulksBasebulks.OpigelPiping', 1, 0, 0, NULL, 0),
(100094, 'TabTXSecondaryBulksBasebulks.OpigelElectrical', 1, 0, 0, NULL, 0),
(100095, 'TabTXSecondaryBulksBasebulks.OpigelInstruments', 1, 0, 0, NULL, 0),
(100096, 'TabTXSecondaryBulksBasebulks.OpigelOther', 1, 0, 0, NULL, 0),
(100097, 'TabTXSecondaryBulksBasebulks.OdrybufferWtBulkSum', 1, 0, 0, NULL, 0),
(100098, 'TabTXSecondaryBulksBasebulks.OdrybufferOwfSum', 1, 0, 0, NULL, 0),
(100099, 'TabTXSecondaryBulksBasebulks.OdrybufferPiping', 1, 0, 0, NULL, 0),
(100100, 'TabTXSecondaryBulksBasebulks.OdrybufferElectrical', 1, 0, 0, NULL, 0),
(100101, 'TabTXSecondaryBulksBasebulks.OdrybufferInstruments', 1, 0, 0, NULL, 0),
(100102, 'TabTXSecondaryBulksBasebulks.OdrybufferOthers', 1, 0, 0, NULL, 0),
(100103, 'TabTXSecondaryBulksBasebulks.GpcoolingairWtBulkSum', 1, 0, 0, NULL, 0),
(100104, 'TabTXSecondaryBulksBasebulks.GpcoolingairOwfSum', 1, 0, 0, NULL, 0),
(100105, 'TabTXSecondaryBulksBasebulks.GpcoolingairPiping', 1, 0, 0, NULL, 0),
(100106, 'TabTXSecondaryBulksBasebulks.GpcoolingairElectrical', 1, 0, 0, NULL, 0),
(100107, 'TabTXSecondaryBulksBasebulks.GpcoolingairInstruments', 1, 0, 0, NULL, 0),
(100108, 'TabTXSecondaryBulksBasebulks.GpcoolingairOther', 1, 0, 0, NULL, 0),
(100109, 'TabTXSecondaryBulksBasebulks.GpseacoolingWtBulkSum', 1, 0, 0, NULL, 0),
(100110, 'TabTXSecondaryBulksBasebulks.GpseacoolingOwfSum', 1, 0, 0, NULL, 0),
(100111, 'TabTXSecondaryBulksBasebulks.GpseacoolingPiping', 1, 0, 0, NULL, 0),
(100112, 'TabTXSecondaryBulksBasebulks.GpseacoolingElectrical', 1, 0, 0, NULL, 0),
(100113, 'TabTXSecondaryBulksBasebulks.GpseacoolingInstruments', 1, 0, 0, NULL, 0),
(100114, 'TabTXSecondaryBulksBasebulks.GpseacoolingOthers', 1, 0, 0, NULL, 0),
(100115, 'TabTXSecondaryBulksBasebulks.MercuryremovalWtBulkSum', 1, 0, 0, NULL, 0),
(100116, 'TabTXSecondaryBulksBasebulks.MercuryremovalOwfSum', 1, 0, 0, NULL, 0),
(100117, 'TabTXSecondaryBulksBasebulks.MercuryremovalPiping', 1, 0, 0, NULL, 0),
(100118, 'TabTXSecondaryBulksBasebulks.MercuryremovalElectrical', 1, 0, 0, NULL, 0),
(100119, 'TabTXSecondaryBulksBasebulks.MercuryremovalInstruments', 1, 0, 0, NULL, 0),
(100120, 'TabTXSecondaryBulksBasebulks.MercuryremovalOthers', 1, 0, 0, NULL, 0),
(100121, 'TabTXSecondaryBulksBasebulks.GpsweetmempreWtBulkSum', 1, 0, 0, NULL, 0),
(100122, 'TabTXSecondaryBulksBasebulks.GpsweetmempreOwfSum', 1, 0, 0, NULL, 0),
(100123, 'TabTXSecondaryBulksBasebulks.GpsweetmempreIecsPiping', 1, 0, 0, NULL, 0),
(100124, 'TabTXSecondaryBulksBasebulks.GpsweetmempreIecsElectrical', 1, 0, 0, NULL, 0),
(100125, 'TabTXSecondaryBulksBasebulks.GpsweetmempreIecsInstruments', 1, 0, 0, NULL, 0),
(100126, 'TabTXSecondaryBulksBasebulks.GpsweetmempreIecsOther', 1, 0, 0, NULL, 0),
(100127, 'TabTXSecondaryBulksBasebulks.Oco2membraneWtBulkSum', 1, 0, 0, NULL, 0),
(100128, 'TabTXSecondaryBulksBasebulks.CHANGEDEQ', 1, 0, 0, NULL, 0),
(100129, 'TabTXSecondaryBulksBasebulks.CHANGEDFB', 1, 0, 0, NULL, 0),
(100130, 'TabTXSecondaryBulksBasebulks.CHANGEDJT', 1, 0, 0, NULL, 0),
(100131, 'TabTXSecondaryBulksBasebulks.Oco2membranePiping', 1, 0, 0, NULL, 0),
(100132, 'TabTXSecondaryBulksBasebulks.CHANGEDER', 1, 0, 0, NULL, 0),
(100133, 'TabTXSecondaryBulksBasebulks.CHANGEDES', 1, 0, 0, NULL, 0),
(100134, 'TabTXSecondaryBulksBasebulks.CHANGEDET', 1, 0, 0, NULL, 0),
(100135, 'TabTXSecondaryBulksBasebulks.CHANGEDEU', 1, 0, 0, NULL, 0),
(100136, 'TabTXSecondaryBulksBasebulks.CHANGEDEV', 1, 0, 0, NULL, 0),
(100137, 'TabTXSecondaryBulksBasebulks.CHANGEDEW', 1, 0, 0, NULL, 0),
(100138, 'TabTXSecondaryBulksBasebulks.CHANGEDEX', 1, 0, 0, NULL, 0),
(100139, 'TabTXSecondaryBulksBasebulks.GpsweetamineWtBulkSum', 1, 0, 0, NULL, 0),
(100140, 'TabTXSecondaryBulksBasebulks.GpsweetamineOwfSum', 1, 0, 0, NULL, 0),
(100141, 'TabTXSecondaryBulksBasebulks.GpsweetaminePiping', 1, 0, 0, NULL, 0),
(100142, 'TabTXSecondaryBulksBasebulks.GpsweetamineElectrical', 1, 0, 0, NULL, 0),
(100143, 'TabTXSecondaryBulksBasebulks.GpsweetamineInstruments', 1, 0, 0, NULL, 0),
(100144, 'TabTXSecondaryBulksBasebulks.GpsweetamineOther', 1, 0, 0, NULL, 0),
(100145, 'TabTXSecondaryBulksBasebulks.GpsweetvesselWtBulkSum', 1, 0, 0, NULL, 0),
(100146, 'TabTXSecondaryBulksBasebulks.GpsweetvesselOwfSum', 1, 0, 0, NULL, 0),
(100147, 'TabTXSecondaryBulksBasebulks.GpsweetvesselPiping', 1, 0, 0, NULL, 0),
(100148, 'TabTXSecondaryBulksBasebulks.GpsweetvesselElectrical', 1, 0, 0, NULL, 0),
(100149, 'TabTXSecondaryBulksBasebulks.GpsweetvesselInstruments', 1, 0, 0, NULL, 0),
(100150, 'TabTXSecondaryBulksBasebulks.GpsweetvesselOthers', 1, 0, 0, NULL, 0),
(100151, 'TabTXSecondaryBulksBasebulks.GpsweetbedWtBulkSum', 1, 0, 0, NULL, 0),
(100152, 'TabTXSecondaryBulksBasebulks.GpsweetbedOwfSum', 1, 0, 0, NULL, 0),
(100153, 'TabTXSecondaryBulksBasebulks.GpsweetbedPiping', 1, 0, 0, NULL, 0),
(100154, 'TabTXSecondaryBulksBasebulks.GpsweetbedElectrical', 1, 0, 0, NULL, 0),
(100155, 'TabTXSecondaryBulksBasebulks.GpsweetbedInstruments', 1, 0, 0, NULL, 0),
(100156, 'TabTXSecondaryBulksBasebulks.GpsweetbedOthers', 1, 0, 0, NULL, 0),
(100157, 'TabTXSecondaryBulksBasebulks.GpglycolWtBulkSum', 1, 0, 0, NULL, 0),
(100158, 'TabTXSecondaryBulksBasebulks.GpglycolOwfSum', 1, 0, 0, NULL, 0),
(100159, 'TabTXSecondaryBulksBasebulks.GpglycolPiping', 1, 0, 0, NULL, 0),
(100160, 'TabTXSecondaryBulksBasebulks.GpglycolElectrical', 1, 0, 0, NULL, 0),
(100161, 'TabTXSecondaryBulksBasebulks.GpglycolInstruments', 1, 0, 0, NULL, 0),
(100162, 'TabTXSecondaryBulksBasebulks.GpglycolOthers', 1, 0, 0, NULL, 0),
(100163, 'TabTXSecondaryBulksBasebulks.GpmolsievevesselWtBulkSum', 1, 0, 0, NULL, 0),
(100164, 'TabTXSecondaryBulksBasebulks.GpmolsievevesselOwfSum', 1, 0, 0, NULL, 0),
(100165, 'TabTXSecondaryBulksBasebulks.GpmolsievevesselPiping', 1, 0, 0, NULL, 0),
(100166, 'TabTXSecondaryBulksBasebulks.GpmolsievevesselElectrical', 1, 0, 0, NULL, 0),
(100167, 'TabTXSecondaryBulksBasebulks.GpmolsievevesselInstruments', 1, 0, 0, NULL, 0),
(100168, 'TabTXSecondaryBulksBasebulks.GpmolsievevesselOthers', 1, 0, 0, NULL, 0),
(100169, 'TabTXSecondaryBulksBasebulks.GpmolsievebedWtBulkSum', 1, 0, 0, NULL, 0),
(100170, 'TabTXSecondaryBulksBasebulks.GpmolsievebedOwfSum', 1, 0, 0, NULL, 0),
(100171, 'TabTXSecondaryBulksBasebulks.GpmolsievebedPiping', 1, 0, 0, NULL, 0),
(100172, 'TabTXSecondaryBulksBasebulks.GpmolsievebedElectrical', 1, 0, 0, NULL, 0),
(100173, 'TabTXSecondaryBulksBasebulks.GpmolsievebedInstruments', 1, 0, 0, NULL, 0),
(100174, 'TabTXSecondaryBulksBasebulks.GpmolsievebedOthers', 1, 0, 0, NULL, 0),
(100175, 'TabTXSecondaryBulksBasebulks.GpltsWtBulkSum', 1, 0, 0, NULL, 0),
(100176, 'TabTXSecondaryBulksBasebulks.GpltsOwfSum', 1, 0, 0, NULL, 0),
(100177, 'TabTXSecondaryBulksBasebulks.GpltsPiping', 1, 0, 0, NULL, 0),
(100178, 'TabTXSecondaryBulksBasebulks.GpltsElectrical', 1, 0, 0, NULL, 0),
(100179, 'TabTXSecondaryBulksBasebulks.GpltsInstruments', 1, 0, 0, NULL, 0),
(100180, 'TabTXSecondaryBulksBasebulks.GpltsOthers', 1, 0, 0, NULL, 0),
(100181, 'TabTXSecondaryBulksBasebulks.GprefrigWtBulkSum', 1, 0, 0, NULL, 0),
(100182, 'TabTXSecondaryBulksBasebulks.GprefrigOwfSum', 1, 0, 0, NULL, 0),
(100183, 'TabTXSecondaryBulksBasebulks.GprefrigPiping', 1, 0, 0, NULL, 0),
(100184, 'TabTXSecondaryBulksBasebulks.GprefrigElectrical', 1, 0, 0, NULL, 0),
(100185, 'TabTXSecondaryBulksBasebulks.GprefrigInstruments', 1, 0, 0, NULL, 0),
(100186, 'TabTXSecondaryBulksBasebulks.GprefrigOthers', 1, 0, 0, NULL, 0),
(100187, 'TabTXSecondaryBulksBasebulks.GpdpturboWtBulkSum', 1, 0, 0, NULL, 0),
(100188, 'TabTXSecondaryBulksBasebulks.GpdpturboOwfSum', 1, 0, 0, NULL, 0),
(100189, 'TabTXSecondaryBulksBasebulks.GpdpturboPiping', 1, 0, 0, NULL, 0),
(100190, 'TabTXSecondaryBulksBasebulks.GpdpturboElectrical', 1, 0, 0, NULL, 0),
(100191, 'TabTXSecondaryBulksBasebulks.GpdpturboInstruments', 1, 0, 0, NULL, 0),
(100192, 'TabTXSecondaryBulksBasebulks.GpdpturboOthers', 1, 0, 0, NULL, 0),
(100193, 'TabTXSecondaryBulksBasebulks.GpstabuWtBulkSum', 1, 0, 0, NULL, 0),
(100194, 'TabTXSecondaryBulksBasebulks.GpstabuOwfSum', 1, 0, 0, NULL, 0),
(100195, 'TabTXSecondaryBulksBasebulks.GpstabuPiping', 1, 0, 0, NULL, 0),
(100196, 'TabTXSecondaryBulksBasebulks.GpstabuElectrical', 1, 0, 0, NULL, 0),
(100197, 'TabTXSecondaryBulksBasebulks.GpstabuInstruments', 1, 0, 0, NULL, 0),
(100198, 'TabTXSecondaryBulksBasebulks.GpstabuOthers', 1, 0, 0, NULL, 0),
(100199, 'TabTXSecondaryBulksBasebulks.GpmeteringWtBulkSum', 1, 0, 0, NULL, 0),
(100200, 'TabTXSecondaryBulksBasebulks.GpmeteringOwfSum', 1, 0, 0, NULL, 0),
(100201, 'TabTXSecondaryBulksBasebulks.GpmeteringElectrical', 1, 0, 0, NULL, 0),
(100202, 'TabTXSecondaryBulksBasebulks.GpmeteringInstruments', 1, 0, 0, NULL, 0),
(100203, 'TabTXSecondaryBulksBasebulks.GpmeteringOther', 1, 0, 0, NULL, 0),
(100204, 'TabTXSecondaryBulksBasebulks.GpmeteringPiping', 1, 0, 0, NULL, 0),
(100205, 'TabTXSecondaryBulksBasebulks.GaseocengturbWtBulkSum', 1, 0, 0, NULL, 0),
(100206, 'TabTXSecondaryBulksBasebulks.GaseocengturbOwfSum', 1, 0, 0, NULL, 0),
(100207, 'TabTXSecondaryBulksBasebulks.GaseocengturbPiping', 1, 0, 0, NULL, 0),
(100208, 'TabTXSecondaryBulksBasebulks.GaseocengturbElectrical', 1, 0, 0, NULL, 0),
(100209, 'TabTXSecondaryBulksBasebulks.GaseocengturbInstruments', 1, 0, 0, NULL, 0),
(100210, 'TabTXSecondaryBulksBasebulks.GaseocengturbOthers', 1, 0, 0, NULL, 0),
(100211, 'TabTXSecondaryBulksBasebulks.GaseocengelecWtBulkSum', 1, 0, 0, NULL, 0),
(100212, 'TabTXSecondaryBulksBasebulks.GaseocengelecOwfSum', 1, 0, 0, NULL, 0),
(100213, 'TabTXSecondaryBulksBasebulks.GaseocengelecPiping', 1, 0, 0, NULL, 0),
(100214, 'TabTXSecondaryBulksBasebulks.GaseocengelecElectrical', 1, 0, 0, NULL, 0),
(100215, 'TabTXSecondaryBulksBasebulks.GaseocengelecInstruments', 1, 0, 0, NULL, 0),
(100216, 'TabTXSecondaryBulksBasebulks.GaseocengelecOthers', 1, 0, 0, NULL, 0),
(100217, 'TabTXSecondaryBulksBasebulks.GaseoengreciprocatingWtBulkSum', 1, 0, 0, NULL, 0),
(100218, 'TabTXSecondaryBulksBasebulks.GaseoengreciprocatingOwfSum', 1, 0, 0, NULL, 0),
(100219, 'TabTXSecondaryBulksBasebulks.GaseoengreciprocatingPiping', 1, 0, 0, NULL, 0),
(100220, 'TabTXSecondaryBulksBasebulks.GaseoengreciprocatingElectrical', 1, 0, 0, NULL, 0),
(100221, 'TabTXSecondaryBulksBasebulks.GaseoengreciprocatingInstruments', 1, 0, 0, NULL, 0),
(100222, 'TabTXSecondaryBulksBasebulks.GaseoengreciprocatingOthers', 1, 0, 0, NULL, 0),
(100223, 'TabTXSecondaryBulksBasebulks.GaseoengelecWtBulkSum', 1, 0, 0, NULL, 0),
(100224, 'TabTXSecondaryBulksBasebulks.GaseoengelecOwfSum', 1, 0, 0, NULL, 0),
(100225, 'TabTXSecondaryBulksBasebulks.GaseoengelecPiping', 1, 0, 0, NULL, 0),
(100226, 'TabTXSecondaryBulksBasebulks.GaseoengelecElectrical', 1, 0, 0, NULL, 0),
(100227, 'TabTXSecondaryBulksBasebulks.GaseoengelecInstruments', 1, 0, 0, NULL, 0),
(100228, 'TabTXSecondaryBulksBasebulks.GaseoengelecOthers', 1, 0, 0, NULL, 0),
(100229, 'TabTXSecondaryBulksBasebulks.GaseocscrubberWtBulkSum', 1, 0, 0, NULL, 0),
(100230, 'TabTXSecondaryBulksBasebulks.GaseocscrubberOwfSum', 1, 0, 0, NULL, 0),
(100231, 'TabTXSecondaryBulksBasebulks.GaseocscrubberPiping', 1, 0, 0, NULL, 0),
(100232, 'TabTXSecondaryBulksBasebulks.GaseocscrubberElectrical', 1, 0, 0, NULL, 0),
(100233, 'TabTXSecondaryBulksBasebulks.GaseocscrubberInstruments', 1, 0, 0, NULL, 0),
(100234, 'TabTXSecondaryBulksBasebulks.GaseocscrubberOthers', 1, 0, 0, NULL, 0),
(100235, 'TabTXSecondaryBulksBasebulks.GaseoccoolerWtBulkSum', 1, 0, 0, NULL, 0),
(100236, 'TabTXSecondaryBulksBasebulks.GaseoccoolerOwfSum', 1, 0, 0, NULL, 0),
(100237, 'TabTXSecondaryBulksBasebulks.GaseoccoolerPiping', 1, 0, 0, NULL, 0),
(100238, 'TabTXSecondaryBulksBasebulks.GaseoccoolerElectrical', 1, 0, 0, NULL, 0),
(100239, 'TabTXSecondaryBulksBasebulks.GaseoccoolerInstruments', 1, 0, 0, NULL, 0),
(100240, 'TabTXSecondaryBulksBasebulks.GaseoccoolerOthers', 1, 0, 0, NULL, 0),
(100241, 'TabTXSecondaryBulksBasebulks.GaseocpigelWtBulkSum', 1, 0, 0, NULL, 0),
(100242, 'TabTXSecondaryBulksBasebulks.GaseocpigelOwfSum', 1, 0, 0, NULL, 0),
(100243, 'TabTXSecondaryBulksBasebulks.GaseocpigelPiping', 1, 0, 0, NULL, 0),
(100244, 'TabTXSecondaryBulksBasebulks.GaseocpigelElectrical', 1, 0, 0, NULL, 0),
(100245, 'TabTXSecondaryBulksBasebulks.GaseocpigelInstruments', 1, 0, 0, NULL, 0),
(100246, 'TabTXSecondaryBulksBasebulks.GaseocpigelOthers', 1, 0, 0, NULL, 0),
(100247, 'TabTXSecondaryBulksBasebulks.WiscfinefilterWtBulkSum', 1, 0, 0, NULL, 0),
(100248, 'TabTXSecondaryBulksBasebulks.WiscfinefilterOwfSum', 1, 0, 0, NULL, 0),
(100249, 'TabTXSecondaryBulksBasebulks.WiscfinefilterPiping', 1, 0, 0, NULL, 0),
(100250, 'TabTXSecondaryBulksBasebulks.WiscfinefilterElectrical', 1, 0, 0, NULL, 0),
(100251, 'TabTXSecondaryBulksBasebulks.WiscfinefilterInstruments', 1, 0, 0, NULL, 0),
(100252, 'TabTXSecondaryBulksBasebulks.WiscfinefilterOthers', 1, 0, 0, NULL, 0),
(100253, 'TabTXSecondaryBulksBasebulks.WiscdeaeratorWtBulkSum', 1, 0, 0, NULL, 0),
(100254, 'TabTXSecondaryBulksBasebulks.WiscdeaeratorOwfSum', 1, 0, 0, NULL, 0),
(100255, 'TabTXSecondaryBulksBasebulks.WiscdeaeratorPiping', 1, 0, 0, NULL, 0),
(100256, 'TabTXSecondaryBulksBasebulks.WiscdeaeratorElectrical', 1, 0, 0, NULL, 0),
(100257, 'TabTXSecondaryBulksBasebulks.WiscdeaeratorInstruments', 1, 0, 0, NULL, 0),
(100258, 'TabTXSecondaryBulksBasebulks.WiscdeaeratorOthers', 1, 0, 0, NULL, 0),
(100259, 'TabTXSecondaryBulksBasebulks.WiscsrWtBulkSum', 1, 0, 0, NULL, 0),
(100260, 'TabTXSecondaryBulksBasebulks.WiscsrOwfSum', 1, 0, 0, NULL, 0),
(100261, 'TabTXSecondaryBulksBasebulks.WiscsrPiping', 1, 0, 0, NULL, 0),
(100262, 'TabTXSecondaryBulksBasebulks.WiscsrElectrical', 1, 0, 0, NULL, 0),
(100263, 'TabTXSecondaryBulksBasebulks.WiscsrInstruments', 1, 0, 0, NULL, 0),
(100264, 'TabTXSecondaryBulksBasebulks.WiscsrOthers', 1, 0, 0, NULL, 0),
(100265, 'TabTXSecondaryBulksBasebulks.WiscufWtBulkSum', 1, 0, 0, NULL, 0),
(100266, 'TabTXSecondaryBulksBasebulks.WiscufOwfSum', 1, 0, 0, NULL, 0),
(100267, 'TabTXSecondaryBulksBasebulks.WiscufPiping', 1, 0, 0, NULL, 0),
(100268, 'TabTXSecondaryBulksBasebulks.WiscufElectrical', 1, 0, 0, NULL, 0),
(100269, 'TabTXSecondaryBulksBasebulks.WiscufInstruments', 1, 0, 0, NULL, 0),
(100270, 'TabTXSecondaryBulksBasebulks.WiscufOthers', 1, 0, 0, NULL, 0),
(100271, 'TabTXSecondaryBulksBasebulks.WiscmfWtBulkSum', 1, 0, 0, NULL, 0),
(100272, 'TabTXSecondaryBulksBasebulks.WiscmfOwfSum', 1, 0, 0, NULL, 0),
(100273, 'TabTXSecondaryBulksBasebulks.WiscmfPiping', 1, 0, 0, NULL, 0),
(100274, 'TabTXSecondaryBulksBasebulks.WiscmfElectrical', 1, 0, 0, NULL, 0),
(100275, 'TabTXSecondaryBulksBasebulks.WiscmfInstruments', 1, 0, 0, NULL, 0),
(100276, 'TabTXSecondaryBulksBasebulks.WiscmfOthers', 1, 0, 0, NULL, 0),
(100277, 'TabTXSecondaryBulksBasebulks.WiscpumpturbineWtBulkSum', 1, 0, 0, NULL, 0),
(100278, 'TabTXSecondaryBulksBasebulks.WiscpumpturbineOwfSum', 1, 0, 0, NULL, 0),
(100279, 'TabTXSecondaryBulksBasebulks.WiscpumpturbinePiping', 1, 0, 0, NULL, 0),
(100280, 'TabTXSecondaryBulksBasebulks.WiscpumpturbineElectrical', 1, 0, 0, NULL, 0),
(100281, 'TabTXSecondaryBulksBasebulks.WiscpumpturbineInstruments', 1, 0, 0, NULL, 0),
(100282, 'TabTXSecondaryBulksBasebulks.WiscpumpturbineOthers', 1, 0, 0, NULL, 0),
(100283, 'TabTXSecondaryBulksBasebulks.WiscpumpelecWtBulkSum', 1, 0, 0, NULL, 0),
(100284, 'TabTXSecondaryBulksBasebulks.WiscpumpelecOwfSum', 1, 0, 0, NULL, 0),
(100285, 'TabTXSecondaryBulksBasebulks.WiscpumpelecPiping', 1, 0, 0, NULL, 0),
(100286, 'TabTXSecondaryBulksBasebulks.WiscpumpelecElectrical', 1, 0, 0, NULL, 0),
(100287, 'TabTXSecondaryBulksBasebulks.WiscpumpelecInstruments', 1, 0, 0, NULL, 0),
(100288, 'TabTXSecondaryBulksBasebulks.WiscpumpelecOthers', 1, 0, 0, NULL, 0),
(100289, 'TabTXSecondaryBulksBasebulks.WiscpumpelecacwtbulksumWtBulkSum', 1, 0, 0, NULL, 0),
(100290, 'TabTXSecondaryBulksBasebulks.WiscpumpelecacwtbulksumOwfSum', 1, 0, 0, NULL, 0),
(100291, 'TabTXSecondaryBulksBasebulks.WiscpumpelecacwtbulksumPiping', 1, 0, 0, NULL, 0),
(100292, 'TabTXSecondaryBulksBasebulks.WiscpumpelecacwtbulksumElectrical', 1, 0, 0, NULL, 0),
(100293, 'TabTXSecondaryBulksBasebulks.WiscpumpelecacwtbulksumInstruments', 1, 0, 0, NULL, 0),
(100294, 'TabTXSecondaryBulksBasebulks.WiscpumpelecacwtbulksumOthers', 1, 0, 0, NULL, 0),
(100295, 'TabTXSecondaryBulksBasebulks.WiscpumpelecwcwtbulksumWtBulkSum', 1, 0, 0, NULL, 0),
(100296, 'TabTXSecondaryBulksBasebulks.WiscpumpelecwcwtbulksumOwfSum', 1, 0, 0, NULL, 0),
(100297, 'TabTXSecondaryBulksBasebulks.WiscpumpelecwcwtbulksumPiping', 1, 0, 0, NULL, 0),
(100298, 'TabTXSecondaryBulksBasebulks.WiscpumpelecwcwtbulksumElectrical', 1, 0, 0, NULL, 0),
(100299, 'TabTXSecondaryBulksBasebulks.WiscpumpelecwcwtbulksumInstruments', 1, 0, 0, NULL, 0),
(100300, 'TabTXSecondaryBulksBasebulks.WiscpumpelecwcwtbulksumOthers', 1, 0, 0, NULL, 0),
(100301, 'TabTXSecondaryBulksBasebulks.IecsiecsWtBulkSum', 1, 0, 0, NULL, 0),
(100302, 'TabTXSecondaryBulksBasebulks.IecsiecsOwfSum', 1, 0, 0, NULL, 0),
(100303, 'TabTXSecondaryBulksBasebulks.IecsiecsPiping', 1, 0, 0, NULL, 0),
(100304, 'TabTXSecondaryBulksBasebulks.IecsiecsElectrical', 1, 0, 0, NULL, 0),
(100305, 'TabTXSecondaryBulksBasebulks.IecsiecsInstruments', 1, 0, 0, NULL, 0),
(100306, 'TabTXSecondaryBulksBasebulks.IecsiecsOthers', 1, 0, 0, NULL, 0),
(100307, 'TabTXSecondaryBulksBasebulks.MdfWtBulkSum', 1, 0, 0, NULL, 0),
(100308, 'TabTXSecondaryBulksBasebulks.MdfPiping', 1, 0, 0, NULL, 0),
(100309, 'TabTXSecondaryBulksBasebulks.MdfElectrical', 1, 0, 0, NULL, 0),
(100310, 'TabTXSecondaryBulksBasebulks.MdfInstruments', 1, 0, 0, NULL, 0),
(100311, 'TabTXSecondaryBulksBasebulks.MdfOthers', 1, 0, 0, NULL, 0),
(100312, 'TabTXSecondaryBulksBasebulks.AmeQuartersWtBulkSum', 1, 0, 0, NULL, 0),
(100313, 'TabTXSecondaryBulksBasebulks.AmeQuartersOwfSum', 1, 0, 0, NULL, 0),
(100314, 'TabTXSecondaryBulksBasebulks.AmeQuartersPiping', 1, 0, 0, NULL, 0),
(100315, 'TabTXSecondaryBulksBasebulks.AmeQuartersElectrical', 1, 0, 0, NULL, 0),
(100316, 'TabTXSecondaryBulksBasebulks.AmeQuartersInstruments', 1, 0, 0, NULL, 0),
(100317, 'TabTXSecondaryBulksBasebulks.AmeQuartersOther', 1, 0, 0, NULL, 0),
(100318, 'TabTXSecondaryBulksBasebulks.AmeBlastwallWtBulkSum', 1, 0, 0, NULL, 0),
(100319, 'TabTXSecondaryBulksBasebulks.AmeBlastwallOwfSum', 1, 0, 0, NULL, 0),
(100320, 'TabTXSecondaryBulksBasebulks.AmeBlastwallPiping', 1, 0, 0, NULL, 0),
(100321, 'TabTXSecondaryBulksBasebulks.AmeBlastwallElectrical', 1, 0, 0, NULL, 0),
(100322, 'TabTXSecondaryBulksBasebulks.AmeBlastwallInstruments', 1, 0, 0, NULL, 0),
(100323, 'TabTXSecondaryBulksBasebulks.AmeBlastwallOthers', 1, 0, 0, NULL, 0),
(100324, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsProducedWaterWtBulkSum', 1, 0, 0, NULL, 0),
(100325, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsHeatingMediumWtBulkSum', 1, 0, 0, NULL, 0),
(100326, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsCoolingMediumWtBulkSum', 1, 0, 0, NULL, 0),
(100327, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFlareAndVentWtBulkSum', 1, 0, 0, NULL, 0),
(100328, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSeawaterLiftWtBulkSum', 1, 0, 0, NULL, 0),
(100329, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFuelGasWtBulkSum', 1, 0, 0, NULL, 0),
(100330, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsChemicalinjectionstorageWtBulkSum', 1, 0, 0, NULL, 0),
(100331, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsClosedDrainsWtBulkSum', 1, 0, 0, NULL, 0),
(100332, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsOpenDrainsWtBulkSum', 1, 0, 0, NULL, 0),
(100333, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubdieseltankWtBulkSum', 1, 0, 0, NULL, 0),
(100334, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubaviationfuelWtBulkSum', 1, 0, 0, NULL, 0),
(100335, 'TabTXSecondaryBulksBasebulks.SubsystemsinstrumentplantairWtBulkSum', 1, 0, 0, NULL, 0),
(100336, 'TabTXSecondaryBulksBasebulks.SubsystemsinertgasWtBulkSum', 1, 0, 0, NULL, 0),
(100337, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemsPotablewaterWtBulkSum', 1, 0, 0, NULL, 0),
(100338, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemsSewagetreatmentWtBulkSum', 1, 0, 0, NULL, 0),
(100339, 'TabTXSecondaryBulksBasebulks.SubsystemsfireandgasFirefightingWtBulkSum', 1, 0, 0, NULL, 0),
(100340, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousOtherWtBulkSum', 1, 0, 0, NULL, 0),
(100341, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemmiscellaneousMechanicalhandlingWtBulkSum', 1, 0, 0, NULL, 0),
(100342, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousHvacWtBulkSum', 1, 0, 0, NULL, 0),
(100343, 'TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeLifeboatsWtBulkSum', 1, 0, 0, NULL, 0),
(100344, 'TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeFastrescuecraftWtBulkSum', 1, 0, 0, NULL, 0),
(100345, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsProducedWaterOwfSum', 1, 0, 0, NULL, 0),
(100346, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsHeatingMediumOwfSum', 1, 0, 0, NULL, 0),
(100347, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsCoolingMediumOwfSum', 1, 0, 0, NULL, 0),
(100348, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFlareAndVentOwfSum', 1, 0, 0, NULL, 0),
(100349, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSeawaterLiftOwfSum', 1, 0, 0, NULL, 0),
(100350, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFuelGasOwfSum', 1, 0, 0, NULL, 0),
(100351, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsChemicalinjectionstorageOwfSum', 1, 0, 0, NULL, 0),
(100352, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsClosedDrainsOwfSum', 1, 0, 0, NULL, 0),
(100353, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsOpenDrainsOwfSum', 1, 0, 0, NULL, 0),
(100354, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubdieseltankOwfSum', 1, 0, 0, NULL, 0),
(100355, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubaviationfuelOwfSum', 1, 0, 0, NULL, 0),
(100356, 'TabTXSecondaryBulksBasebulks.SubsystemsinstrumentplantairOwfSum', 1, 0, 0, NULL, 0),
(100357, 'TabTXSecondaryBulksBasebulks.SubsystemsinertgasOwfSum', 1, 0, 0, NULL, 0),
(100358, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemsPotablewaterOwfSum', 1, 0, 0, NULL, 0),
(100359, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemsSewagetreatmentOwfSum', 1, 0, 0, NULL, 0),
(100360, 'TabTXSecondaryBulksBasebulks.SubsystemsfireandgasFirefightingOwfSum', 1, 0, 0, NULL, 0),
(100361, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousOtherOwfSum', 1, 0, 0, NULL, 0),
(100362, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemmiscellaneousMechanicalhandlingOwfSum', 1, 0, 0, NULL, 0),
(100363, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousHvacOwfSum', 1, 0, 0, NULL, 0),
(100364, 'TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeLifeboatsOwfSum', 1, 0, 0, NULL, 0),
(100365, 'TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeFastrescuecraftOwfSum', 1, 0, 0, NULL, 0),
(100366, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsProducedWaterPiping', 1, 0, 0, NULL, 0),
(100367, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsHeatingMediumPiping', 1, 0, 0, NULL, 0),
(100368, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsCoolingMediumPiping', 1, 0, 0, NULL, 0),
(100369, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFlareAndVentPiping', 1, 0, 0, NULL, 0),
(100370, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSeawaterLiftPiping', 1, 0, 0, NULL, 0),
(100371, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFuelGasPiping', 1, 0, 0, NULL, 0),
(100372, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsChemicalinjectionstoragePiping', 1, 0, 0, NULL, 0),
(100373, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsClosedDrainsPiping', 1, 0, 0, NULL, 0),
(100374, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsOpenDrainsPiping', 1, 0, 0, NULL, 0),
(100375, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubdieseltankPiping', 1, 0, 0, NULL, 0),
(100376, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubaviationfuelPiping', 1, 0, 0, NULL, 0),
(100377, 'TabTXSecondaryBulksBasebulks.SubsystemsinstrumentplantairPiping', 1, 0, 0, NULL, 0),
(100378, 'TabTXSecondaryBulksBasebulks.SubsystemsinertgasPiping', 1, 0, 0, NULL, 0),
(100379, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemsPotablewaterPiping', 1, 0, 0, NULL, 0),
(100380, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemsSewagetreatmentPiping', 1, 0, 0, NULL, 0),
(100381, 'TabTXSecondaryBulksBasebulks.SubsystemsfireandgasFirefightingPiping', 1, 0, 0, NULL, 0),
(100382, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousOtherPiping', 1, 0, 0, NULL, 0),
(100383, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemmiscellaneousMechanicalhandlingPiping', 1, 0, 0, NULL, 0),
(100384, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousHvacPiping', 1, 0, 0, NULL, 0),
(100385, 'TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeLifeboatsPiping', 1, 0, 0, NULL, 0),
(100386, 'TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeFastrescuecraftPiping', 1, 0, 0, NULL, 0),
(100387, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsProducedWaterElectrical', 1, 0, 0, NULL, 0),
(100388, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsHeatingMediumElectrical', 1, 0, 0, NULL, 0),
(100389, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsCoolingMediumElectrical', 1, 0, 0, NULL, 0),
(100390, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFlareAndVentElectrical', 1, 0, 0, NULL, 0),
(100391, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSeawaterLiftElectrical', 1, 0, 0, NULL, 0),
(100392, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFuelGasElectrical', 1, 0, 0, NULL, 0),
(100393, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsChemicalinjectionstorageElectrical', 1, 0, 0, NULL, 0),
(100394, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsClosedDrainsElectrical', 1, 0, 0, NULL, 0),
(100395, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsOpenDrainsElectrical', 1, 0, 0, NULL, 0),
(100396, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubdieseltankElectrical', 1, 0, 0, NULL, 0),
(100397, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubaviationfuelElectrical', 1, 0, 0, NULL, 0),
(100398, 'TabTXSecondaryBulksBasebulks.SubsystemsinstrumentplantairElectrical', 1, 0, 0, NULL, 0),
(100399, 'TabTXSecondaryBulksBasebulks.SubsystemsinertgasElectrical', 1, 0, 0, NULL, 0),
(100400, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemsPotablewaterElectrical', 1, 0, 0, NULL, 0),
(100401, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemsSewagetreatmentElectrical', 1, 0, 0, NULL, 0),
(100402, 'TabTXSecondaryBulksBasebulks.SubsystemsfireandgasFirefightingElectrical', 1, 0, 0, NULL, 0),
(100403, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousOtherElectrical', 1, 0, 0, NULL, 0),
(100404, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemmiscellaneousMechanicalhandlingElectrical', 1, 0, 0, NULL, 0),
(100405, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousHvacElectrical', 1, 0, 0, NULL, 0),
(100406, 'TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeLifeboatsElectrical', 1, 0, 0, NULL, 0),
(100407, 'TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeFastrescuecraftElectrical', 1, 0, 0, NULL, 0),
(100408, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsProducedWaterInstruments', 1, 0, 0, NULL, 0),
(100409, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsHeatingMediumInstruments', 1, 0, 0, NULL, 0),
(100410, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsCoolingMediumInstruments', 1, 0, 0, NULL, 0),
(100411, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFlareAndVentInstruments', 1, 0, 0, NULL, 0),
(100412, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSeawaterLiftInstruments', 1, 0, 0, NULL, 0),
(100413, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFuelGasInstruments', 1, 0, 0, NULL, 0),
(100414, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsChemicalinjectionstorageInstruments', 1, 0, 0, NULL, 0),
(100415, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsClosedDrainsInstruments', 1, 0, 0, NULL, 0),
(100416, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsOpenDrainsInstruments', 1, 0, 0, NULL, 0),
(100417, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubdieseltankInstruments', 1, 0, 0, NULL, 0),
(100418, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubaviationfuelInstruments', 1, 0, 0, NULL, 0),
(100419, 'TabTXSecondaryBulksBasebulks.SubsystemsinstrumentplantairInstruments', 1, 0, 0, NULL, 0),
(100420, 'TabTXSecondaryBulksBasebulks.SubsystemsinertgasInstruments', 1, 0, 0, NULL, 0),
(100421, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemsPotablewaterInstruments', 1, 0, 0, NULL, 0),
(100422, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemsSewagetreatmentInstruments', 1, 0, 0, NULL, 0),
(100423, 'TabTXSecondaryBulksBasebulks.SubsystemsfireandgasFirefightingInstruments', 1, 0, 0, NULL, 0),
(100424, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousOtherInstruments', 1, 0, 0, NULL, 0),
(100425, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemmiscellaneousMechanicalhandlingInstruments', 1, 0, 0, NULL, 0),
(100426, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousHvacInstruments', 1, 0, 0, NULL, 0),
(100427, 'TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeLifeboatsInstruments', 1, 0, 0, NULL, 0),
(100428, 'TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeFastrescuecraftInstruments', 1, 0, 0, NULL, 0),
(100429, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsProducedWaterOthers', 1, 0, 0, NULL, 0),
(100430, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsHeatingMediumOthers', 1, 0, 0, NULL, 0),
(100431, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsCoolingMediumOthers', 1, 0, 0, NULL, 0),
(100432, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFlareAndVentOthers', 1, 0, 0, NULL, 0),
(100433, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSeawaterLiftOthers', 1, 0, 0, NULL, 0),
(100434, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFuelGasOthers', 1, 0, 0, NULL, 0),
(100435, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsChemicalinjectionstorageOthers', 1, 0, 0, NULL, 0),
(100436, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsClosedDrainsOthers', 1, 0, 0, NULL, 0),
(100437, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsOpenDrainsOthers', 1, 0, 0, NULL, 0),
(100438, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubdieseltankOthers', 1, 0, 0, NULL, 0),
(100439, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubaviationfuelOthers', 1, 0, 0, NULL, 0),
(100440, 'TabTXSecondaryBulksBasebulks.SubsystemsinstrumentplantairOthers', 1, 0, 0, NULL, 0),
(100441, 'TabTXSecondaryBulksBasebulks.SubsystemsinertgasOthers', 1, 0, 0, NULL, 0),
(100442, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemsPotablewaterOthers', 1, 0, 0, NULL, 0),
(100443, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemsSewagetreatmentOthers', 1, 0, 0, NULL, 0),
(100444, 'TabTXSecondaryBulksBasebulks.SubsystemsfireandgasFirefightingOthers', 1, 0, 0, NULL, 0),
(100445, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousOtherOthers', 1, 0, 0, NULL, 0),
(100446, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemmiscellaneousMechanicalhandlingOthers', 1, 0, 0, NULL, 0),
(100447, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousHvacOthers', 1, 0, 0, NULL, 0),
(100448, 'TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeLifeboatsOthers', 1, 0, 0, NULL, 0),
(100449, 'TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeFastrescuecraftOthers', 1, 0, 0, NULL, 0),
(100450, 'TabTXSecondaryBulksBasebulks.AmeFlarestructureWtBulkSum', 1, 0, 0, NULL, 0),
(100451, 'TabTXSecondaryBulksBasebulks.AmeFlarestructureOwfSum', 1, 0, 0, NULL, 0),
(100452, 'TabTXSecondaryBulksBasebulks.AmeFlarestructurePiping', 1, 0, 0, NULL, 0),
(100453, 'TabTXSecondaryBulksBasebulks.AmeFlarestructureElectrical', 1, 0, 0, NULL, 0),
(100454, 'TabTXSecondaryBulksBasebulks.AmeFlarestructureInstruments', 1, 0, 0, NULL, 0),
(100455, 'TabTXSecondaryBulksBasebulks.AmeFlarestructureOthers', 1, 0, 0, NULL, 0),
(100456, 'TabTXSecondaryBulksBasebulks.IpsdPrimarygenerationWtBulkSum', 1, 0, 0, NULL, 0),
(100457, 'TabTXSecondaryBulksBasebulks.IpsdPrimarygenerationOwfSum', 1, 0, 0, NULL, 0),
(100458, 'TabTXSecondaryBulksBasebulks.IpsdPrimarygenerationPiping', 1, 0, 0, NULL, 0),
(100459, 'TabTXSecondaryBulksBasebulks.IpsdPrimarygenerationElectrical', 1, 0, 0, NULL, 0),
(100460, 'TabTXSecondaryBulksBasebulks.IpsdPrimarygenerationInstruments', 1, 0, 0, NULL, 0),
(100461, 'TabTXSecondaryBulksBasebulks.IpsdPrimarygenerationOthers', 1, 0, 0, NULL, 0),
(100462, 'TabTXSecondaryBulksBasebulks.IpsdPowerdistWtBulkSum', 1, 0, 0, NULL, 0),
(100463, 'TabTXSecondaryBulksBasebulks.IpsdPowerdistOwfSum', 1, 0, 0, NULL, 0),
(100464, 'TabTXSecondaryBulksBasebulks.IpsdPowerdistPiping', 1, 0, 0, NULL, 0),
(100465, 'TabTXSecondaryBulksBasebulks.IpsdPowerdistElectrical', 1, 0, 0, NULL, 0),
(100466, 'TabTXSecondaryBulksBasebulks.IpsdPowerdistInstruments', 1, 0, 0, NULL, 0),
(100467, 'TabTXSecondaryBulksBasebulks.IpsdPowerdistOthers', 1, 0, 0, NULL, 0),
(100468, 'TabTXSecondaryBulksBasebulks.IpsdEmergencyWtBulkSum', 1, 0, 0, NULL, 0),
(100469, 'TabTXSecondaryBulksBasebulks.IpsdEmergencyOwfSum', 1, 0, 0, NULL, 0),
(100470, 'TabTXSecondaryBulksBasebulks.IpsdEmergencyPiping', 1, 0, 0, NULL, 0),
(100471, 'TabTXSecondaryBulksBasebulks.IpsdEmergencyElectrical', 1, 0, 0, NULL, 0),
(100472, 'TabTXSecondaryBulksBasebulks.IpsdEmergencyInstruments', 1, 0, 0, NULL, 0),
(100473, 'TabTXSecondaryBulksBasebulks.IpsdEmergencyOthers', 1, 0, 0, NULL, 0),
(100474, 'TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsPanelWtBulkSum', 1, 0, 0, NULL, 0),
(100475, 'TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsPanelOwfSum', 1, 0, 0, NULL, 0),
(100476, 'TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsPanelPiping', 1, 0, 0, NULL, 0),
(100477, 'TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsPanelElectrical', 1, 0, 0, NULL, 0),
(100478, 'TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsPanelInstruments', 1, 0, 0, NULL, 0),
(100479, 'TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsPanelOthers', 1, 0, 0, NULL, 0),
(100480, 'TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsBatteryWtBulkSum', 1, 0, 0, NULL, 0),
(100481, 'TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsBatteryOwfSum', 1, 0, 0, NULL, 0),
(100482, 'TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsBatteryPiping', 1, 0, 0, NULL, 0),
(100483, 'TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsBatteryElectrical', 1, 0, 0, NULL, 0),
(100484, 'TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsBatteryInstruments', 1, 0, 0, NULL, 0),
(100485, 'TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsBatteryOthers', 1, 0, 0, NULL, 0),
(100486, 'TabTXSecondaryBulksBasebulks.IpsdUpsWtBulkSum', 1, 0, 0, NULL, 0),
(100487, 'TabTXSecondaryBulksBasebulks.IpsdUpsOwfSum', 1, 0, 0, NULL, 0),
(100488, 'TabTXSecondaryBulksBasebulks.IpsdUpsPiping', 1, 0, 0, NULL, 0),
(100489, 'TabTXSecondaryBulksBasebulks.IpsdUpsElectrical', 1, 0, 0, NULL, 0),
(100490, 'TabTXSecondaryBulksBasebulks.IpsdUpsInstruments', 1, 0, 0, NULL, 0),
(100491, 'TabTXSecondaryBulksBasebulks.IpsdUpsOthers', 1, 0, 0, NULL, 0),
(100492, 'TabTXSecondaryBulksBasebulks.IpsdBatterysystemWtBulkSum', 1, 0, 0, NULL, 0),
(100493, 'TabTXSecondaryBulksBasebulks.IpsdBatterysystemOwfSum', 1, 0, 0, NULL, 0),
(100494, 'TabTXSecondaryBulksBasebulks.IpsdBatterysystemPiping', 1, 0, 0, NULL, 0),
(100495, 'TabTXSecondaryBulksBasebulks.IpsdBatterysystemElectrical', 1, 0, 0, NULL, 0),
(100496, 'TabTXSecondaryBulksBasebulks.IpsdBatterysystemInstruments', 1, 0, 0, NULL, 0),
(100497, 'TabTXSecondaryBulksBasebulks.IpsdBatterysystemOthers', 1, 0, 0, NULL, 0),
(100498, 'TabTXSecondaryBulksBasebulks.OtsgWasteheatWtBulkSum', 1, 0, 0, NULL, 0),
(100499, 'TabTXSecondaryBulksBasebulks.OtsgWasteheatOwfSum', 1, 0, 0, NULL, 0),
(100500, 'TabTXSecondaryBulksBasebulks.OtsgWasteheatPiping', 1, 0, 0, NULL, 0),
(100501, 'TabTXSecondaryBulksBasebulks.OtsgWasteheatElectrical', 1, 0, 0, NULL, 0),
(100502, 'TabTXSecondaryBulksBasebulks.OtsgWasteheatInstruments', 1, 0, 0, NULL, 0),
(100503, 'TabTXSecondaryBulksBasebulks.OtsgWasteheatOthers', 1, 0, 0, NULL, 0),
(100504, 'TabTXSecondaryBulksBasebulks.OtsgOtsgunitWtBulkSum', 1, 0, 0, NULL, 0),
(100505, 'TabTXSecondaryBulksBasebulks.OtsgOtsgunitOwfSum', 1, 0, 0, NULL, 0),
(100506, 'TabTXSecondaryBulksBasebulks.OtsgOtsgunitPiping', 1, 0, 0, NULL, 0),
(100507, 'TabTXSecondaryBulksBasebulks.OtsgOtsgunitElectrical', 1, 0, 0, NULL, 0),
(100508, 'TabTXSecondaryBulksBasebulks.OtsgOtsgunitInstruments', 1, 0, 0, NULL, 0),
(100509, 'TabTXSecondaryBulksBasebulks.OtsgOtsgunitOthers', 1, 0, 0, NULL, 0),
(100510, 'TabTXSecondaryBulksBasebulks.OtsgWtebploantWtBulkSum', 1, 0, 0, NULL, 0),
(100511, 'TabTXSecondaryBulksBasebulks.OtsgWtebploantOwfSum', 1, 0, 0, NULL, 0),
(100512, 'TabTXSecondaryBulksBasebulks.OtsgWtebploantPiping', 1, 0, 0, NULL, 0),
(100513, 'TabTXSecondaryBulksBasebulks.OtsgWtebploantElectrical', 1, 0, 0, NULL, 0),
(100514, 'TabTXSecondaryBulksBasebulks.OtsgWtebploantInstruments', 1, 0, 0, NULL, 0),
(100515, 'TabTXSecondaryBulksBasebulks.OtsgWtebploantOthers', 1, 0, 0, NULL, 0),
(100516, 'TabTXSecondaryBulksBasebulks.OtsgSteamgeneratorsWtBulkSum', 1, 0, 0, NULL, 0),
(100517, 'TabTXSecondaryBulksBasebulks.OtsgSteamgeneratorsOwfSum', 1, 0, 0, NULL, 0),
(100518, 'TabTXSecondaryBulksBasebulks.OtsgSteamgeneratorsPiping', 1, 0, 0, NULL, 0),
(100519, 'TabTXSecondaryBulksBasebulks.OtsgSteamgeneratorsElectrical', 1, 0, 0, NULL, 0),
(100520, 'TabTXSecondaryBulksBasebulks.OtsgSteamgeneratorsInstruments', 1, 0, 0, NULL, 0),
(100521, 'TabTXSecondaryBulksBasebulks.OtsgSteamgeneratorsOthers', 1, 0, 0, NULL, 0),
(100522, 'TabTXSecondaryBulksBasebulks.AmeEbuildingWtBulkSum', 1, 0, 0, NULL, 0),
(100523, 'TabTXSecondaryBulksBasebulks.AmeEbuildingOwfSum', 1, 0, 0, NULL, 0),
(100524, 'TabTXSecondaryBulksBasebulks.AmeEbuildingPiping', 1, 0, 0, NULL, 0),
(100525, 'TabTXSecondaryBulksBasebulks.AmeEbuildingElectrical', 1, 0, 0, NULL, 0),
(100526, 'TabTXSecondaryBulksBasebulks.AmeEbuildingInstruments', 1, 0, 0, NULL, 0),
(100527, 'TabTXSecondaryBulksBasebulks.AmeEbuildingOthers', 1, 0, 0, NULL, 0),
(100528, 'TabTXSecondaryBulksBasebulks.SubseadehWtBulkSum', 1, 0, 0, NULL, 0),
(100529, 'TabTXSecondaryBulksBasebulks.SubseadehOwfSum', 1, 0, 0, NULL, 0),
(100530, 'TabTXSecondaryBulksBasebulks.SubseadehPiping', 1, 0, 0, NULL, 0),
(100531, 'TabTXSecondaryBulksBasebulks.SubseadehElectrical', 1, 0, 0, NULL, 0),
(100532, 'TabTXSecondaryBulksBasebulks.SubseadehInstruments', 1, 0, 0, NULL, 0),
(100533, 'TabTXSecondaryBulksBasebulks.SubseadehOthers', 1, 0, 0, NULL, 0),
(100534, 'TabTXSecondaryBulksBasebulks.SubseaEhtfWtBulkSum', 1, 0, 0, NULL, 0),
(100535, 'TabTXSecondaryBulksBasebulks.SubseaEhtfOwfSum', 1, 0, 0, NULL, 0),
(100536, 'TabTXSecondaryBulksBasebulks.SubseaEhtfPiping', 1, 0, 0, NULL, 0),
(100537, 'TabTXSecondaryBulksBasebulks.SubseaEhtfElectrical', 1, 0, 0, NULL, 0),
(100538, 'TabTXSecondaryBulksBasebulks.SubseaEhtfInstruments', 1, 0, 0, NULL, 0),
(100539, 'TabTXSecondaryBulksBasebulks.SubseaEhtfOthers', 1, 0, 0, NULL, 0),
(100540, 'TabTXSecondaryBulksBasebulks.SubseaMmWtBulkSum', 1, 0, 0, NULL, 0),
(100541, 'TabTXSecondaryBulksBasebulks.SubseaMmOwfSum', 1, 0, 0, NULL, 0),
(100542, 'TabTXSecondaryBulksBasebulks.SubseaMmPiping', 1, 0, 0, NULL, 0),
(100543, 'TabTXSecondaryBulksBasebulks.SubseaMmElectrical', 1, 0, 0, NULL, 0),
(100544, 'TabTXSecondaryBulksBasebulks.SubseaMmInstruments', 1, 0, 0, NULL, 0),
(100545, 'TabTXSecondaryBulksBasebulks.SubseaMmOthers', 1, 0, 0, NULL, 0),
(100798, 'TabGEGlobal.Oil_Manifold_Sizing.E_Flowrate', NULL, 0, 0, 'TabWEManifoldLiquidWeight', 0),
(100799, 'TabGEGlobal.Gas_Manifold_Sizing.E_Flowrate', NULL, 0, 0, 'TabWEManifoldGasWeight', 0),
(100802, 'TabGEGlobal.Wellpad_Power_Distribution.E_Power_requirements', NULL, 0, 0, 'TabWEPowerDistribution', 0),
(100814, 'tblSemiNewDesignProjMan.tableNumber', NULL, 0, 0, 'tblSemiNewDesignProjMan', 0),
(100826, 'tblPL_Global.VehicularPercentOfFoundation', 1, 0, 0, NULL, 0),
(100827, 'tblPL_Global.VehicularFixedAreaM2', 1, 6000, 2000, NULL, 0),
(100828, 'tblPL_Global.BuildingsPercentOfFoundation', 1, 0, 0, NULL, 0),
(100829, 'tblPL_Global.BuildingsFixedAreaM2', 1, 6000, 2000, NULL, 0),
(100830, 'tblPL_Global.PlotPercentOfFoundation', 1, 0, 0, NULL, 0),
(100831, 'tblPL_Global.PlotFixedAreaM2', 1, 6000, 2000, NULL, 0),
(100832, 'tblConstant.SurveyMobDemobDuration', 1, 22000, 6030, NULL, 0),
(100833, 'tblConstant.TrenchMobDemobDuration', 1, 22000, 6030, NULL, 0),
(100834, 'tblConstant.TrenchDiameterLowerBound', 1, 1000, 1070, NULL, 0),
(100835, 'tblConstant.TrenchDiameterUpperBound', 1, 1000, 1070, NULL, 0),
(100836, 'tblConstant.DurationPerForTrenchingKMAtLowerBound', 1, 48000, 27010, NULL, 0),
(100837, 'tblConstant.DurationPerForTrenchingKMAtUpperBound', 1, 48000, 27010, NULL, 0),
(100893, 'TabGengInput.UseBasicControlMethod', 0, 0, 0, NULL, 0),
(100894, 'TabGengInput.UseConventionalControlMethod', 0, 0, 0, NULL, 0),
(100895, 'TabGengInput.UseSatelliteCommunication', 0, 0, 0, NULL, 0),
(100896, 'TabGengInput.UseMicrowaveCommunication', 0, 0, 0, NULL, 0),
(100994, 'TabOSWellpadEquipment.Equipment_Parameters.E_Prod_inlet_diameter', NULL, 0, 0, 'tblWEPigLaunch', 0),
(100997, 'tblRtf.MwC1c2c3c4c5', NULL, 0, 0, 'tblRtfInComposition', 0),
(101001, 'TechDb.TransportDistanceRegional', 1, 1000, 1060, NULL, 0),
(101002, 'TechDb.DrillingRigCapabilities_JackUps', 1, 0, 0, NULL, 0),
(101003, 'TechDb.DrillingRigCapabilities_SemisDrillships', 1, 0, 0, NULL, 0),
(101011, 'TechnicalGlobalGlobalGlobalNumberValues.OilDesignPressureBarg', 1, 19000, 10010, NULL, 0),
(101012, 'TechnicalGlobalGlobalGlobalNumberValues.GasDesignPressureBarg', 1, 19000, 10010, NULL, 0),
(101013, 'TechnicalOnshoreGlobalOilProcessingNumberValues.WaterInletTempC', 1, 17000, 8010, NULL, 0),
(101031, 'GlobalDataItem.SchFixed', 1, 0, 0, NULL, 0),
(101032, 'GlobalDataItem.FinistToStartBoolean', 1, 0, 0, NULL, 0),
(101033, 'GlobalDataItem.ActTextName', 1, 0, 0, NULL, 0),
(101055, 'DataItems.LocationNormWaterTemperature', 1, 17000, 8010, NULL, 0),
(101056, 'DataItems.CoolingTypeAirCooler', 0, 0, 0, NULL, 0),
(101057, 'DataItems.GasCompressionCoolerTypeAir', 0, 0, 0, NULL, 0),
(101058, 'DataItems.MercuryRemovalLifecycle', 1, 0, 0, NULL, 0),
(101071, 'DataItemId.ItemId_TblPLOnStationSafety_658700', NULL, 0, 0, 'tblPLOnStationSafety', 0),
(101073, 'DataItemId.SolarPauxBatteryAutonomy', 1, 22000, 6030, NULL, 0),
(101074, 'DataItemId.SolarPauxDischargeCapacity', 1, 0, 0, NULL, 0),
(101075, 'DataItemId.SolarPauxSolarIrradianceNOCT', 1, 49000, 29000, NULL, 0),
(101076, 'DataItemId.SolarPauxDeratingFactor', 1, 0, 0, NULL, 0),
(101077, 'DataItemId.SolarPauxPmax', 1, 15000, 7000, NULL, 0),
(101078, 'DataItemId.SolarPauxPanelSurfaceShape', 1, 6000, 2000, NULL, 0),
(101079, 'DataItemId.SolarPauxOperationTime', 1, 0, 0, NULL, 0),
(101080, 'DataItemId.SolarPauxInverterEfficiency', 1, 0, 0, NULL, 0),
(101081, 'TechnicalDataID.J5Reqd_DeckHeight', 1, 1000, 1000, NULL, 0),
(101082, 'TechnicalDataID.J5MGWeight', 1, 0, 0, NULL, 0),
(101083, 'TechnicalDataID.J5PilesAbovePercent', 1, 0, 0, NULL, 0),
(101084, 'TechnicalDataID.J5PadEyesPercent', 1, 13000, 4010, NULL, 0),
(101085, 'TechnicalDataID.J5FloatingTank', 1, 0, 0, NULL, 0),
(101086, 'TechnicalDataID.J5SeafastAboveSea', 1, 0, 0, NULL, 0),
(101087, 'TechnicalDataID.J5AccessAboveSeaLeg', 1, 13000, 4010, NULL, 0),
(101088, 'TechnicalDataID.J5DaysToSiteCutting', 1, 22000, 6030, NULL, 0),
(101089, 'TechnicalDataID.J5CutLegsStd', NULL, 0, 0, 'J5CutLegsStd', 0),
(101090, 'TechnicalDataID.J5CutLegsLong', 1, 0, 0, NULL, 0),
(101091, 'TechnicalDataID.J5CutConStd', NULL, 0, 0, 'J5CutConStd', 0),
(101092, 'TechnicalDataID.J5CutConLong', 1, 0, 0, NULL, 0),
(101093, 'TechnicalDataID.J5CutRisStd', NULL, 0, 0, 'J5CutRisStd', 0),
(101094, 'TechnicalDataID.J5CutRisLong', 1, 0, 0, NULL, 0),
(101095, 'TechnicalDataID.J5CutTubStd', NULL, 0, 0, 'J5CutTubStd', 0),
(101096, 'TechnicalDataID.J5CutTubLong', 1, 0, 0, NULL, 0),
(101097, 'TechnicalDataID.J5CutLftStd', NULL, 0, 0, 'J5CutLftStd', 0),
(101098, 'TechnicalDataID.J5CutLftLong', 1, 0, 0, NULL, 0),
(101099, 'TechnicalDataID.J5DaysFromFloat', 1, 22000, 6030, NULL, 0),
(101100, 'TechnicalDataID.J5FrameSplitStd', NULL, 0, 0, 'J5FrameSplitStd', 0),
(101101, 'TechnicalDataID.J5FrameSplitLong', 1, 0, 0, NULL, 0),
(101102, 'TechnicalDataID.J5DaysFrameSplit', 1, 22000, 6030, NULL, 0),
(101103, 'TechnicalDataID.J5DaysPreFloatStd', NULL, 0, 0, 'J5DaysPreFloatStd', 0),
(101104, 'TechnicalDataID.J5DaysDSVSupportLong', 1, 22000, 6030, NULL, 0),
(101105, 'TechnicalDataID.J5DaysCSVSupportLong', 1, 22000, 6030, NULL, 0),
(101106, 'TechnicalDataID.J5SailSite', 1, 22000, 6030, NULL, 0),
(101107, 'TechnicalDataID.J5DerrickLift', 1, 22000, 6030, NULL, 0),
(101108, 'TechnicalDataID.J5DaysFloatJackWave', 1, 22000, 6030, NULL, 0),
(101109, 'TechnicalDataID.J5DWT', 1, 13000, 4010, NULL, 0),
(101110, 'TechnicalDataID.J5ToSiteVesselSpeed', 1, 44000, 26100, NULL, 0),
(101111, 'TechnicalDataID.J5LandingPlacing', 1, 22000, 6030, NULL, 0),
(101112, 'TechnicalDataID.J5AccessLimitDeepWater', 1, 1000, 1000, NULL, 0),
(101113, 'TechnicalDataID.J5FrameCutStd', NULL, 0, 0, 'J5FrameCutStd', 0),
(101114, 'TechnicalDataID.J5FrameCutLong', 1, 0, 0, NULL, 0),
(101115, 'TechnicalDataID.J5FrameCutDeep', NULL, 0, 0, 'J5FrameCutDeep', 0),
(101116, 'TechnicalDataID.J5FrameCutDeepLong', 1, 0, 0, NULL, 0),
(101117, 'TechnicalDataID.J5DaysariseScrap', 1, 22000, 6030, NULL, 0),
(101118, 'TechnicalDataID.J5LandingDiving', 1, 22000, 6030, NULL, 0),
(101119, 'TechnicalDataID.J5DesignHoursPerTe_Float', 1, 31000, 13020, NULL, 0),
(101120, 'TechnicalDataID.J5DesignHoursPerTe_CutAndLift', 1, 31000, 13020, NULL, 0),
(101121, 'TechnicalDataID.J5ProjMgntHoursPerTe_Float', 1, 31000, 13020, NULL, 0),
(101122, 'TechnicalDataID.J5ProjMgntHoursPerTe_CutAndLift', 1, 31000, 13020, NULL, 0),
(101123, 'TopsideTechnicalSettings.ScrappedPiping', 1, 0, 0, NULL, 0),
(101124, 'TopsideTechnicalSettings.PadeyeUnitWeight', 1, 13000, 4010, NULL, 0),
(101125, 'TopsideTechnicalSettings.PercentageBraceLift', 1, 0, 0, NULL, 0),
(101126, 'TopsideTechnicalSettings.PercentageSeafastening', 1, 0, 0, NULL, 0),
(101127, 'TopsideTechnicalSettings.MobDemobDaysFlush', 1, 24000, 6030, NULL, 0),
(101128, 'TopsideTechnicalSettings.ExtraMobDemobDaysInertProcess', 1, 24000, 6030, NULL, 0),
(101129, 'TopsideTechnicalSettings.DSVUtilisation', 1, 0, 0, NULL, 0),
(101130, 'TopsideTechnicalSettings.MobDemobOverlap', 1, 0, 0, NULL, 0),
(101131, 'TopsideTechnicalSettings.ExtraMobDemobDaysDSV', 1, 24000, 6030, NULL, 0),
(101132, 'TopsideTechnicalSettings.ExtraMobDemobDaysSV', 1, 24000, 6030, NULL, 0),
(101133, 'TopsideTechnicalSettings.ExtraMobDemobDaysTanker', 1, 24000, 6030, NULL, 0),
(101134, 'TopsideTechnicalSettings.ExtraMobDemobDaysCrane', 1, 24000, 6030, NULL, 0),
(101135, 'TopsideTechnicalSettings.CraneDayRate', 1, 24000, 6030, NULL, 0),
(101136, 'TopsideTechnicalSettings.VesselSpeedNauticalMilesDay', 1, 44000, 26100, NULL, 0),
(101137, 'TopsideTechnicalSettings.BargeCarryingCapacity', 1, 13000, 4010, NULL, 0),
(101138, 'TopsideTechnicalSettings.BargeLoadingTime', 1, 22000, 6030, NULL, 0),
(101139, 'TopsideTechnicalSettings.ExtraMobDemobDaysBarge', 1, 22000, 6030, NULL, 0),
(101140, 'TopsideTechnicalSettings.ExtraMobDemobDaysTowingVessel', 1, 22000, 6030, NULL, 0),
(101141, 'TopsideTechnicalSettings.UnitRateManHoursDesign', 1, 31000, 13020, NULL, 0),
(101142, 'TopsideTechnicalSettings.UnitRateManHoursProjectManagement', 1, 31000, 13020, NULL, 0),
(101158, 'TopsideCostSettings.CostCraneDayRate', 1, 0, 0, NULL, 0),
(101206, 'CostDataItems.ConversionUnitRateEngineeringLabourDesign', 1, 0, 0, NULL, 0),
(101207, 'CostDataItems.UnitRateSemiSubmersibleDesignPerDay', 1, 0, 0, NULL, 0),
(101208, 'CostDataItems.ConversionUnitRateProjectsAndPlanningSupport', 1, 0, 0, NULL, 0),
(101209, 'CostDataItems.UnitRateSemisubProjectManagement', 1, 0, 0, NULL, 0),
(101212, 'TechnicalDataItems.ExtremeSeaDesign', 0, 0, 0, NULL, 0),
(101213, 'TechnicalDataItems.MarineUpgrade', 1, 13000, 4010, NULL, 0),
(101214, 'TechnicalDataItems.DrillingWorkoverUpgrade', 1, 13000, 4010, NULL, 0),
(101215, 'TechnicalDataItems.DrillingOnlyWorkoverUpgrade', 1, 13000, 4010, NULL, 0),
(101216, 'TechnicalDataItems.SeaTrials', 1, 22000, 6030, NULL, 0),
(101217, 'TechnicalDataItems.StripOutDrilling', 1, 0, 0, NULL, 0),
(101218, 'TechnicalDataItems.StripOutDrillingAdaption', 1, 0, 0, NULL, 0),
(101219, 'TechnicalDataItems.TransportTimeMsvMobDemob', 1, 22000, 6030, NULL, 0),
(101220, 'TechnicalDataItems.TransportTimeLageAhtsMobDemob', 1, 22000, 6030, NULL, 0),
(101221, 'TechnicalDataItems.SemisubConvertDesignTimePerTeBuoyancy', 1, 22000, 6030, NULL, 0),
(101222, 'TechnicalDataItems.SemisubConvertProjManTimePerTeBuoyancy', 1, 22000, 6030, NULL, 0),
(101223, 'PipelineStationCivilsDataItems.UtilityFuelGasItem', 1, 95000, 63010, NULL, 0),
(101224, 'PipelineStationCivilsDataItems.UtilityReliefFlareItem', 1, 95000, 63010, NULL, 0),
(101225, 'PipelineStationCivilsDataItems.UtilityClosedDrainItem', 1, 95000, 63010, NULL, 0),
(101226, 'PipelineStationCivilsDataItems.UtilityOpenDrainItem', 1, 95000, 63010, NULL, 0),
(101227, 'PipelineStationCivilsDataItems.UtilityInstAndPlantAirItem', 1, 95000, 63010, NULL, 0),
(101228, 'PipelineStationCivilsDataItems.UtilityDieselStorageItem', 1, 95000, 63010, NULL, 0),
(101230, 'TechRegionalItem.PlantCivilFencedInventoryStorage', 1, 0, 0, NULL, 0),
(101231, 'TechRegionalItem.PlantCivilUnfencedFacilitiesArea', 1, 0, 0, NULL, 0),
(101232, 'TechRegionalItem.PlantCivilVehicularAccessArea', 1, 0, 0, NULL, 0),
(101233, 'TechRegionalItem.PlantCivilBuildingsArea', 1, 0, 0, NULL, 0),
(102044, 'TabSSMPPDesProjMan.tblDesProjMan', NULL, 0, 0, 'TabSSMPPDesProjMan', 0),
(102053, 'TabSSMPPStation.tblSSMPPStationWeightList', NULL, 0, 0, 'TabSSMPPStation', 0),
(102055, 'TabSSMPPStation.tblSubseaControlModuleWeight', 1, 13000, 4010, NULL, 0),
(102058, 'TabSSMPPStructure.tblPilesWeight', NULL, 0, 0, 'TabSSMPPStructure', 0),
(102061, 'TabSSTXMPPControl.tblMasterControlStationWeightList', NULL, 0, 0, 'TabSSTXMPPControl', 0),
(102063, 'TabSSTXMPPPowerSupply.tblSuppliesWeightList', NULL, 0, 0, 'TabSSTXMPPPowerSupply', 0),
(102070, 'TabTXPrimaryIntegratedLW.JacketLiteTopMetaJacketLiteTopG_te', NULL, 0, 0, 'TabTXPrimaryIntegratedLW', 0),
(102074, 'TabTXPrimaryIntegratedLW.MetaIntegratedG_te', NULL, 0, 0, 'TabTXPrimaryIntegratedLW', 0),
(102084, 'TabTXPrimaryModular.ModularTotalG_te', NULL, 0, 0, 'TabTXPrimaryModular', 0),
(102087, 'TabTXPrimaryPau.ModuleFrameH_te', NULL, 0, 0, 'TabTXPrimaryPau', 0),
(102094, 'TabTXPrimarySteelHpHtFactors.TotalEbAndSEcB', NULL, 0, 0, 'TabTXPrimarySteelHpHtFactors', 0),
(102097, 'TabTXSecondaryIntegratedMeta.Eocwkge', NULL, 0, 0, 'TabTXSecondaryIntegrated', 0),
(102100, 'TabTXSecondaryModular.Eocwkge', NULL, 0, 0, 'TabTXSecondaryModular', 0),
(102103, 'TabTXSecondaryPau.EocwkgeModuleFrame', NULL, 0, 0, 'TabTXSecondaryPau', 0),
(102113, 'tabSEDesignMgmt.tableNumber', NULL, 0, 0, 'tabSEDesignMgmt', 0),
(102114, 'tabSEProjManTime.tableNumber', NULL, 0, 0, 'tabSEProjManTime', 0),
(102760, 'PFControlAndCommunicationsTables.ManifoldMassBLC', NULL, 0, 0, 'tblPFManifoldMassBLC', 0),
(102761, 'PFControlAndCommunicationsTables.ManifoldMassCCS', NULL, 0, 0, 'tblPFManifoldMassBLC', 0),
(102762, 'PFControlAndCommunicationsTables.ManifoldMassDCS', NULL, 0, 0, 'tblPFManifoldMassBLC', 0),
(102763, 'PFControlAndCommunicationsTables.ProdStationMassBLC', NULL, 0, 0, 'tblPFManifoldMassBLC', 0),
(102764, 'PFControlAndCommunicationsTables.ProdStationMassCCS', NULL, 0, 0, 'tblPFManifoldMassBLC', 0),
(102765, 'PFControlAndCommunicationsTables.ProdStationMassDCS', NULL, 0, 0, 'tblPFManifoldMassBLC', 0),
(440087, 'TabTXWellheadXmas.TX_PressureRating', NULL, 0, 0, 'TabTXWellheadXmas', 0),
(479601, 'DataItem479601', 1, 13000, 4010, NULL, 0),
(603601, 'DataItem603601', 1, 1000, 1000, NULL, 0),
(614000, 'DataItem614000', NULL, 0, 0, 'TabTFControlCommPowerDemand', 0),
(622420, 'PFControlAndCommunicationsTables.PowerDemand', NULL, 0, 0, 'TabPRControlCommPowerDemand', 0),
(1010037, 'TabDROilPlat.DR_OilPlatXmas3000psig', 1, 0, 0, NULL, 0),
(1010057, 'TabDROilPlat.DR_OilPlatXmas5000psig', 1, 0, 0, NULL, 0),
(1010077, 'TabDROilPlat.DR_OilPlatXmas10000psig', 1, 0, 0, NULL, 0),
(1010097, 'TabDROilPlat.DR_OilPlatXmas15000psig', 1, 0, 0, NULL, 0),
(1010212, 'TabDROilSubsea.DR_OilSSXmas3000psig', 1, 0, 0, NULL, 0),
(1010232, 'TabDROilSubsea.DR_OilSSXmas5000psig', 1, 0, 0, NULL, 0),
(1010252, 'TabDROilSubsea.DR_OilSSXmas10000psig', 1, 0, 0, NULL, 0),
(1010272, 'TabDROilSubsea.DR_OilSSXmas15000psig', 1, 0, 0, NULL, 0),
(1010396, 'TabDRGasLiftSubsea.DR_OilSSXmas3000psig', 1, 0, 0, NULL, 0),
(1010416, 'TabDRGasLiftSubsea.DR_OilSSXmas5000psig', 1, 0, 0, NULL, 0),
(1010436, 'TabDRGasLiftSubsea.DR_OilSSXmas10000psig', 1, 0, 0, NULL, 0),
(1010437, 'TabDRGasSubsea.DR_GasSSXmas3000psig', 1, 0, 0, NULL, 0),
(1010456, 'TabDRGasLiftSubsea.DR_OilSSXmas15000psig', 1, 0, 0, NULL, 0),
(1010457, 'TabDRGasSubsea.DR_GasSSXmas5000psig', 1, 0, 0, NULL, 0),
(1010477, 'TabDRGasSubsea.DR_GasSSXmas10000psig', 1, 0, 0, NULL, 0),
(1010497, 'TabDRGasSubsea.DR_GasSSXmas15000psig', 1, 0, 0, NULL, 0),
(5020201, 'TabJKEnvConditions.TabJkEnvCond', NULL, 0, 0, 'TabJKEnvConditions', 0),
(20101301, 'DataItem20101301', 0, 0, 0, NULL, 0),
(20101501, 'DataItem20101501', 0, 0, 0, NULL, 0),
(20101601, 'DataItem20101601', 0, 0, 0, NULL, 0),
(25105101, 'DataItem25105101', 1, 22000, 6020, NULL, 0),
(25105201, 'DataItem25105201', 1, 22000, 6020, NULL, 0),
(25105301, 'DataItem25105301', 1, 22000, 6020, NULL, 0),
(25105401, 'DataItem25105401', 1, 22000, 6020, NULL, 0),
(25105501, 'DataItem25105501', 1, 22000, 6020, NULL, 0),
(25105601, 'DataItem25105601', 1, 22000, 6020, NULL, 0),
(25105701, 'DataItem25105701', 1, 22000, 6020, NULL, 0),
(25105801, 'DataItem25105801', 1, 22000, 6020, NULL, 0),
(25105901, 'DataItem25105901', 1, 22000, 6020, NULL, 0),
(25106001, 'DataItem25106001', 1, 22000, 6020, NULL, 0),
(25106101, 'DataItem25106101', 1, 22000, 6020, NULL, 0),
(25106201, 'DataItem25106201', 1, 22000, 6020, NULL, 0),
(25106301, 'DataItem25106301', 1, 22000, 6020, NULL, 0),
(25106401, 'DataItem25106401', 1, 22000, 6020, NULL, 0),
(25106501, 'DataItem25106501', 1, 22000, 6020, NULL, 0),
(25106601, 'DataItem25106601', 1, 22000, 6020, NULL, 0),
(25106701, 'DataItem25106701', 1, 22000, 6020, NULL, 0),
(25106801, 'DataItem25106801', 1, 22000, 6020, NULL, 0),
(25106901, 'DataItem25106901', 1, 22000, 6020, NULL, 0),
(25107001, 'DataItem25107001', 1, 22000, 6020, NULL, 0),
(25107101, 'DataItem25107101', 1, 22000, 6020, NULL, 0),
(25107201, 'DataItem25107201', 1, 22000, 6020, NULL, 0),
(25107301, 'DataItem25107301', 1, 22000, 6020, NULL, 0),
(25107401, 'DataItem25107401', 1, 22000, 6020, NULL, 0),
(25107501, 'DataItem25107501', 1, 22000, 6020, NULL, 0),
(25107601, 'DataItem25107601', 1, 22000, 6020, NULL, 0),
(25107701, 'DataItem25107701', 1, 22000, 6020, NULL, 0),
(25107801, 'DataItem25107801', 1, 22000, 6020, NULL, 0),
(25107901, 'DataItem25107901', 1, 22000, 6020, NULL, 0),
(25108001, 'DataItem25108001', 1, 22000, 6020, NULL, 0),
(25108101, 'DataItem25108101', 1, 22000, 6020, NULL, 0),
(25108201, 'DataItem25108201', 1, 22000, 6020, NULL, 0),
(25108301, 'DataItem25108301', 1, 22000, 6020, NULL, 0),
(25108401, 'DataItem25108401', 1, 22000, 6020, NULL, 0),
(25108501, 'DataItem25108501', 1, 22000, 6020, NULL, 0),
(25108601, 'DataItem25108601', 1, 22000, 6020, NULL, 0),
(25108701, 'DataItem25108701', 1, 22000, 6020, NULL, 0),
(25108801, 'DataItem25108801', 1, 22000, 6020, NULL, 0),
(25108901, 'DataItem25108901', 1, 22000, 6020, NULL, 0),
(25109001, 'DataItem25109001', 1, 22000, 6020, NULL, 0),
(25109101, 'DataItem25109101', 1, 22000, 6020, NULL, 0),
(25109201, 'DataItem25109201', 1, 22000, 6020, NULL, 0),
(25109211, 'DataItem25109211', 1, 22000, 6020, NULL, 0),
(25109221, 'DataItem25109221', 1, 22000, 6020, NULL, 0),
(25109231, 'DataItem25109231', 1, 22000, 6020, NULL, 0),
(25109241, 'DataItem25109241', 1, 22000, 6020, NULL, 0),
(25109251, 'DataItem25109251', 1, 22000, 6020, NULL, 0),
(25109261, 'DataItem25109261', 1, 22000, 6020, NULL, 0),
(25109271, 'DataItem25109271', 1, 22000, 6020, NULL, 0),
(30118401, 'DataItem30118401', 1, 0, 0, NULL, 0),
(30118501, 'DataItem30118501', 1, 0, 0, NULL, 0),
(33330631, 'DataItem33330631', 1, 0, 0, NULL, 0),
(33330661, 'DataItem33330661', 1, 0, 0, NULL, 0);
UPDATE TechnicalData SET UnitTypeID = 0, UnitID = 0 WHERE DataID = 101;
UPDATE TechnicalData SET UnitTypeID = 0, UnitID = 0 WHERE DataID = 109;
UPDATE TechnicalData SET UnitTypeID = 0, UnitID = 0 WHERE DataID = 110;
UPDATE TechnicalData SET DataValue = 350, UnitTypeID = 22000, UnitID = 6030 WHERE enumName = 'OffshoreOnstreamDays';
UPDATE TechnicalData SET DataValue = 350, UnitTypeID = 22000, UnitID = 6030 WHERE enumName = 'OnshoreOnstreamDays';
UPDATE TechnicalData SET DataValue = 120, UnitTypeID = 1000, UnitID = 1000 WHERE enumName = 'DrillingRigDepthLimit';
CREATE TABLE ArmFlowRateMaxMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO ArmFlowRateMaxMeta VALUES
(30101101, 'boundary1', 'boundary1', 1000, 1020, 3, 0),
(30101102, 'boundary2', 'boundary2', 0, 0, 3, 0);
CREATE TABLE ArmFlowRateMax (LookUpRowID INT, [boundary1] DOUBLE, [boundary2] DOUBLE);
INSERT INTO ArmFlowRateMax VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE DecommMrtIsoValuesMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO DecommMrtIsoValuesMeta VALUES
(695, 'DecommMrtCleanChemicalFactor', 'DecommMrtCleanChemicalFactor', 48000, 27010, 3, 0),
(696, 'DecommMrtCleanFlushingFactor', 'DecommMrtCleanFlushingFactor', 48000, 27010, 3, 0),
(697, 'DecommMrtCleanPiggingFactor', 'DecommMrtCleanPiggingFactor', 48000, 27010, 3, 0),
(698, 'DecommMrtIsoValues', 'DecommMrtIsoValues', 1000, 1070, 3, 0);
CREATE TABLE DecommMrtIsoValues (LookUpRowID INT, [DecommMrtCleanChemicalFactor] DOUBLE, [DecommMrtCleanFlushingFactor] DOUBLE, [DecommMrtCleanPiggingFactor] DOUBLE, [DecommMrtIsoValues] DOUBLE);
INSERT INTO DecommMrtIsoValues VALUES
(1, 1, 1, 1, 0),
(2, 1, 1, 1, 1000000);
CREATE TABLE DecommMrtJettingIsoValuesMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO DecommMrtJettingIsoValuesMeta VALUES
(699, 'DecommMrtJettingFactor', 'DecommMrtJettingFactor', 48000, 27010, 3, 0),
(700, 'DecommMrtJettingIsoValues', 'DecommMrtJettingIsoValues', 1000, 1070, 3, 0);
CREATE TABLE DecommMrtJettingIsoValues (LookUpRowID INT, [DecommMrtJettingFactor] DOUBLE, [DecommMrtJettingIsoValues] DOUBLE);
INSERT INTO DecommMrtJettingIsoValues VALUES
(1, 1, 0),
(2, 1, 1000000);
CREATE TABLE DrillingFacilities_CBMCUR_Drilling_DrillingTimeMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO DrillingFacilities_CBMCUR_Drilling_DrillingTimeMeta VALUES
(454001, 'Column454001', 'Column454001', 20000, 11020, 3, 0),
(454011, 'operatingWeightTableColumn_454011', 'operatingWeightTableColumn_454011', 0, 0, 3, 0),
(454021, 'operatingWeightTableColumn_454021', 'operatingWeightTableColumn_454021', 0, 0, 3, 0),
(454031, 'operatingWeightTableColumn_454031', 'operatingWeightTableColumn_454031', 0, 0, 3, 0);
CREATE TABLE DrillingFacilities_CBMCUR_Drilling_DrillingTime (LookUpRowID INT, [Column454001] DOUBLE, [operatingWeightTableColumn_454011] DOUBLE, [operatingWeightTableColumn_454021] DOUBLE, [operatingWeightTableColumn_454031] DOUBLE);
INSERT INTO DrillingFacilities_CBMCUR_Drilling_DrillingTime VALUES
(1, 0, 1, 1, 1),
(2, 1000000, 1, 1, 1);
CREATE TABLE DrillingFacilities_CBMCUR_Drilling_MassForFPMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO DrillingFacilities_CBMCUR_Drilling_MassForFPMeta VALUES
(440077, 'drillStringTableColumn_440077', 'drillStringTableColumn_440077', 1000, 1000, 3, 0),
(440082, 'totalDryWeightColumn_440082', 'totalDryWeightColumn_440082', 13000, 4010, 3, 0),
(440087, 'totalDryWeightColumn_440087', 'totalDryWeightColumn_440087', 13000, 4010, 3, 0),
(1048141, 'drillStringTableColumn_1048141', 'drillStringTableColumn_1048141', 1000, 1000, 3, 0),
(1048142, 'totalDryWeightColumn_1048142', 'totalDryWeightColumn_1048142', 13000, 4010, 3, 0),
(1048143, 'totalDryWeightColumn_1048143', 'totalDryWeightColumn_1048143', 13000, 4010, 3, 0),
(1048151, 'drillStringTableColumn_1048151', 'drillStringTableColumn_1048151', 1000, 1000, 3, 0),
(1048152, 'totalDryWeightColumn_1048152', 'totalDryWeightColumn_1048152', 13000, 4010, 3, 0),
(1048153, 'totalDryWeightColumn_1048153', 'totalDryWeightColumn_1048153', 13000, 4010, 3, 0);
CREATE TABLE DrillingFacilities_CBMCUR_Drilling_MassForFP (LookUpRowID INT, [drillStringTableColumn_440077] DOUBLE, [totalDryWeightColumn_440082] DOUBLE, [totalDryWeightColumn_440087] DOUBLE, [drillStringTableColumn_1048141] DOUBLE, [totalDryWeightColumn_1048142] DOUBLE, [totalDryWeightColumn_1048143] DOUBLE, [drillStringTableColumn_1048151] DOUBLE, [totalDryWeightColumn_1048152] DOUBLE, [totalDryWeightColumn_1048153] DOUBLE);
INSERT INTO DrillingFacilities_CBMCUR_Drilling_MassForFP VALUES
(1, 0, 1, 1, 0, 1, 1, 0, 1, 1),
(2, 1000000, 1, 1, 1000000, 1, 1, 1000000, 1, 1);
CREATE TABLE DrillingFacilities_CBMCUR_Drilling_MassForTsvFPMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO DrillingFacilities_CBMCUR_Drilling_MassForTsvFPMeta VALUES
(440077, 'drillStringTableColumn_440077', 'drillStringTableColumn_440077', 1000, 1000, 3, 0),
(440082, 'totalDryWeightColumn_440082', 'totalDryWeightColumn_440082', 13000, 4010, 3, 0),
(440087, 'totalDryWeightColumn_440087', 'totalDryWeightColumn_440087', 13000, 4010, 3, 0),
(1048141, 'drillStringTableColumn_1048141', 'drillStringTableColumn_1048141', 1000, 1000, 3, 0),
(1048142, 'totalDryWeightColumn_1048142', 'totalDryWeightColumn_1048142', 13000, 4010, 3, 0),
(1048143, 'totalDryWeightColumn_1048143', 'totalDryWeightColumn_1048143', 13000, 4010, 3, 0),
(1048151, 'drillStringTableColumn_1048151', 'drillStringTableColumn_1048151', 1000, 1000, 3, 0),
(1048152, 'totalDryWeightColumn_1048152', 'totalDryWeightColumn_1048152', 13000, 4010, 3, 0),
(1048153, 'totalDryWeightColumn_1048153', 'totalDryWeightColumn_1048153', 13000, 4010, 3, 0);
CREATE TABLE DrillingFacilities_CBMCUR_Drilling_MassForTsvFP (LookUpRowID INT, [drillStringTableColumn_440077] DOUBLE, [totalDryWeightColumn_440082] DOUBLE, [totalDryWeightColumn_440087] DOUBLE, [drillStringTableColumn_1048141] DOUBLE, [totalDryWeightColumn_1048142] DOUBLE, [totalDryWeightColumn_1048143] DOUBLE, [drillStringTableColumn_1048151] DOUBLE, [totalDryWeightColumn_1048152] DOUBLE, [totalDryWeightColumn_1048153] DOUBLE);
INSERT INTO DrillingFacilities_CBMCUR_Drilling_MassForTsvFP VALUES
(1, 0, 1, 1, 0, 1, 1, 0, 1, 1),
(2, 1000000, 1, 1, 1000000, 1, 1, 1000000, 1, 1);
CREATE TABLE DrillingFacilities_CBMCUR_Drilling_MassForWorkoverMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO DrillingFacilities_CBMCUR_Drilling_MassForWorkoverMeta VALUES
(440077, 'drillStringTableColumn_440077', 'drillStringTableColumn_440077', 1000, 1000, 3, 0),
(440082, 'totalDryWeightColumn_440082', 'totalDryWeightColumn_440082', 13000, 4010, 3, 0),
(440087, 'totalDryWeightColumn_440087', 'totalDryWeightColumn_440087', 13000, 4010, 3, 0),
(1048141, 'drillStringTableColumn_1048141', 'drillStringTableColumn_1048141', 1000, 1000, 3, 0),
(1048142, 'totalDryWeightColumn_1048142', 'totalDryWeightColumn_1048142', 13000, 4010, 3, 0),
(1048143, 'totalDryWeightColumn_1048143', 'totalDryWeightColumn_1048143', 13000, 4010, 3, 0),
(1048151, 'drillStringTableColumn_1048151', 'drillStringTableColumn_1048151', 1000, 1000, 3, 0),
(1048152, 'totalDryWeightColumn_1048152', 'totalDryWeightColumn_1048152', 13000, 4010, 3, 0),
(1048153, 'totalDryWeightColumn_1048153', 'totalDryWeightColumn_1048153', 13000, 4010, 3, 0);
CREATE TABLE DrillingFacilities_CBMCUR_Drilling_MassForWorkover (LookUpRowID INT, [drillStringTableColumn_440077] DOUBLE, [totalDryWeightColumn_440082] DOUBLE, [totalDryWeightColumn_440087] DOUBLE, [drillStringTableColumn_1048141] DOUBLE, [totalDryWeightColumn_1048142] DOUBLE, [totalDryWeightColumn_1048143] DOUBLE, [drillStringTableColumn_1048151] DOUBLE, [totalDryWeightColumn_1048152] DOUBLE, [totalDryWeightColumn_1048153] DOUBLE);
INSERT INTO DrillingFacilities_CBMCUR_Drilling_MassForWorkover VALUES
(1, 0, 1, 1, 0, 1, 1, 0, 1, 1),
(2, 1000000, 1, 1, 1000000, 1, 1, 1000000, 1, 1);
CREATE TABLE DrillingFacilities_CBMCUR_Drilling_PowerForFPMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO DrillingFacilities_CBMCUR_Drilling_PowerForFPMeta VALUES
(440057, 'numRigsColumn_440057', 'numRigsColumn_440057', 0, 0, 3, 0),
(440062, 'powerRequirementColumn_440062', 'powerRequirementColumn_440062', 15000, 7020, 3, 0),
(1048121, 'numRigsColumn_1048121', 'numRigsColumn_1048121', 0, 0, 3, 0),
(1048122, 'powerRequirementColumn_1048122', 'powerRequirementColumn_1048122', 15000, 7020, 3, 0),
(1048131, 'numRigsColumn_1048131', 'numRigsColumn_1048131', 0, 0, 3, 0),
(1048132, 'powerRequirementColumn_1048132', 'powerRequirementColumn_1048132', 15000, 7020, 3, 0);
CREATE TABLE DrillingFacilities_CBMCUR_Drilling_PowerForFP (LookUpRowID INT, [numRigsColumn_440057] DOUBLE, [powerRequirementColumn_440062] DOUBLE, [numRigsColumn_1048121] DOUBLE, [powerRequirementColumn_1048122] DOUBLE, [numRigsColumn_1048131] DOUBLE, [powerRequirementColumn_1048132] DOUBLE);
INSERT INTO DrillingFacilities_CBMCUR_Drilling_PowerForFP VALUES
(1, 0, 1, 0, 1, 0, 1),
(2, 1000000, 1, 1000000, 1, 1000000, 1);
CREATE TABLE DrillingFacilities_CBMCUR_Drilling_PowerForTsvFPMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO DrillingFacilities_CBMCUR_Drilling_PowerForTsvFPMeta VALUES
(440057, 'numRigsColumn_440057', 'numRigsColumn_440057', 0, 0, 3, 0),
(440062, 'powerRequirementColumn_440062', 'powerRequirementColumn_440062', 15000, 7020, 3, 0),
(1048121, 'numRigsColumn_1048121', 'numRigsColumn_1048121', 0, 0, 3, 0),
(1048122, 'powerRequirementColumn_1048122', 'powerRequirementColumn_1048122', 15000, 7020, 3, 0),
(1048131, 'numRigsColumn_1048131', 'numRigsColumn_1048131', 0, 0, 3, 0),
(1048132, 'powerRequirementColumn_1048132', 'powerRequirementColumn_1048132', 15000, 7020, 3, 0);
CREATE TABLE DrillingFacilities_CBMCUR_Drilling_PowerForTsvFP (LookUpRowID INT, [numRigsColumn_440057] DOUBLE, [powerRequirementColumn_440062] DOUBLE, [numRigsColumn_1048121] DOUBLE, [powerRequirementColumn_1048122] DOUBLE, [numRigsColumn_1048131] DOUBLE, [powerRequirementColumn_1048132] DOUBLE);
INSERT INTO DrillingFacilities_CBMCUR_Drilling_PowerForTsvFP VALUES
(1, 0, 1, 0, 1, 0, 1),
(2, 1000000, 1, 1000000, 1, 1000000, 1);
CREATE TABLE DrillingFacilities_CBMCUR_Drilling_PowerForWorkoverMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO DrillingFacilities_CBMCUR_Drilling_PowerForWorkoverMeta VALUES
(440057, 'numRigsColumn_440057', 'numRigsColumn_440057', 0, 0, 3, 0),
(440062, 'powerRequirementColumn_440062', 'powerRequirementColumn_440062', 15000, 7020, 3, 0),
(1048121, 'numRigsColumn_1048121', 'numRigsColumn_1048121', 0, 0, 3, 0),
(1048122, 'powerRequirementColumn_1048122', 'powerRequirementColumn_1048122', 15000, 7020, 3, 0),
(1048131, 'numRigsColumn_1048131', 'numRigsColumn_1048131', 0, 0, 3, 0),
(1048132, 'powerRequirementColumn_1048132', 'powerRequirementColumn_1048132', 15000, 7020, 3, 0);
CREATE TABLE DrillingFacilities_CBMCUR_Drilling_PowerForWorkover (LookUpRowID INT, [numRigsColumn_440057] DOUBLE, [powerRequirementColumn_440062] DOUBLE, [numRigsColumn_1048121] DOUBLE, [powerRequirementColumn_1048122] DOUBLE, [numRigsColumn_1048131] DOUBLE, [powerRequirementColumn_1048132] DOUBLE);
INSERT INTO DrillingFacilities_CBMCUR_Drilling_PowerForWorkover VALUES
(1, 0, 1, 0, 1, 0, 1),
(2, 1000000, 1, 1000000, 1, 1000000, 1);
CREATE TABLE J5CutConStdMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO J5CutConStdMeta VALUES
(101091, 'J5CutConStd', 'J5CutConStd', 1000, 1000, 3, 0),
(101092, 'J5CutConLong', 'J5CutConLong', 22000, 6020, 3, 0);
CREATE TABLE J5CutConStd (LookUpRowID INT, [J5CutConStd] DOUBLE, [J5CutConLong] DOUBLE);
INSERT INTO J5CutConStd VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE J5CutLegsStdMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO J5CutLegsStdMeta VALUES
(101089, 'J5CutLegsStd', 'J5CutLegsStd', 1000, 1000, 3, 0),
(101090, 'J5CutLegsLong', 'J5CutLegsLong', 22000, 6020, 3, 0);
CREATE TABLE J5CutLegsStd (LookUpRowID INT, [J5CutLegsStd] DOUBLE, [J5CutLegsLong] DOUBLE);
INSERT INTO J5CutLegsStd VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE J5CutLftStdMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO J5CutLftStdMeta VALUES
(101097, 'J5CutLftStd', 'J5CutLftStd', 1000, 1000, 3, 0),
(101098, 'J5CutLftLong', 'J5CutLftLong', 22000, 6030, 3, 0);
CREATE TABLE J5CutLftStd (LookUpRowID INT, [J5CutLftStd] DOUBLE, [J5CutLftLong] DOUBLE);
INSERT INTO J5CutLftStd VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE J5CutRisStdMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO J5CutRisStdMeta VALUES
(101093, 'J5CutRisStd', 'J5CutRisStd', 1000, 1000, 3, 0),
(101094, 'J5CutRisLong', 'J5CutRisLong', 22000, 6020, 3, 0);
CREATE TABLE J5CutRisStd (LookUpRowID INT, [J5CutRisStd] DOUBLE, [J5CutRisLong] DOUBLE);
INSERT INTO J5CutRisStd VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE J5CutTubStdMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO J5CutTubStdMeta VALUES
(101095, 'J5CutTubStd', 'J5CutTubStd', 1000, 1000, 3, 0),
(101096, 'J5CutTubLong', 'J5CutTubLong', 22000, 6020, 3, 0);
CREATE TABLE J5CutTubStd (LookUpRowID INT, [J5CutTubStd] DOUBLE, [J5CutTubLong] DOUBLE);
INSERT INTO J5CutTubStd VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE J5DaysPreFloatStdMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO J5DaysPreFloatStdMeta VALUES
(101097, 'J5CutLftStd', 'J5CutLftStd', 1000, 1000, 3, 0),
(101098, 'J5CutLftLong', 'J5CutLftLong', 22000, 6030, 3, 0);
CREATE TABLE J5DaysPreFloatStd (LookUpRowID INT, [J5CutLftStd] DOUBLE, [J5CutLftLong] DOUBLE);
INSERT INTO J5DaysPreFloatStd VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE J5FrameCutDeepMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO J5FrameCutDeepMeta VALUES
(101115, 'J5FrameCutDeep', 'J5FrameCutDeep', 13000, 4010, 3, 0),
(101116, 'J5FrameCutDeepLong', 'J5FrameCutDeepLong', 22000, 6030, 3, 0);
CREATE TABLE J5FrameCutDeep (LookUpRowID INT, [J5FrameCutDeep] DOUBLE, [J5FrameCutDeepLong] DOUBLE);
INSERT INTO J5FrameCutDeep VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE J5FrameCutStdMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO J5FrameCutStdMeta VALUES
(101113, 'J5FrameCutStd', 'J5FrameCutStd', 13000, 4010, 3, 0),
(101114, 'J5FrameCutLong', 'J5FrameCutLong', 22000, 6030, 3, 0);
CREATE TABLE J5FrameCutStd (LookUpRowID INT, [J5FrameCutStd] DOUBLE, [J5FrameCutLong] DOUBLE);
INSERT INTO J5FrameCutStd VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE J5FrameSplitStdMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO J5FrameSplitStdMeta VALUES
(101100, 'J5FrameSplitStd', 'J5FrameSplitStd', 1000, 1000, 3, 0),
(101101, 'J5FrameSplitLong', 'J5FrameSplitLong', 0, 0, 3, 0);
CREATE TABLE J5FrameSplitStd (LookUpRowID INT, [J5FrameSplitStd] DOUBLE, [J5FrameSplitLong] DOUBLE);
INSERT INTO J5FrameSplitStd VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE LookupTableMainStructureWeightMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO LookupTableMainStructureWeightMeta VALUES
(1100, 'LookupTableAverageSoilConditionFrameRootPilesWeightColumn', 'LookupTableAverageSoilConditionFrameRootPilesWeightColumn', 0, 0, 3, 0),
(1101, 'LookupTableFrameTrawlPilesWeightColumn', 'LookupTableFrameTrawlPilesWeightColumn', 0, 0, 3, 0),
(1102, 'LookupTableGoodSoilConditionFrameRootPilesWeightColumn', 'LookupTableGoodSoilConditionFrameRootPilesWeightColumn', 0, 0, 3, 0),
(1104, 'LookupTableNumberOfTerminationsColumn', 'LookupTableNumberOfTerminationsColumn', 0, 0, 3, 0),
(1105, 'LookupTablePoorSoilConditionFrameRootPilesWeightColumn', 'LookupTablePoorSoilConditionFrameRootPilesWeightColumn', 0, 0, 3, 0),
(1106, 'LookupTableWeightColumn', 'LookupTableWeightColumn', 0, 0, 3, 0);
CREATE TABLE LookupTableMainStructureWeight (LookUpRowID INT, [LookupTableAverageSoilConditionFrameRootPilesWeightColumn] DOUBLE, [LookupTableFrameTrawlPilesWeightColumn] DOUBLE, [LookupTableGoodSoilConditionFrameRootPilesWeightColumn] DOUBLE, [LookupTableNumberOfTerminationsColumn] DOUBLE, [LookupTablePoorSoilConditionFrameRootPilesWeightColumn] DOUBLE, [LookupTableWeightColumn] DOUBLE);
INSERT INTO LookupTableMainStructureWeight VALUES
(1, 1, 1, 1, 0, 1, 1),
(2, 1, 1, 1, 1000000, 1, 1);
CREATE TABLE OffshoreGasDisposalMethodMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO OffshoreGasDisposalMethodMeta VALUES
(5080610, 'Column5080610', 'Column5080610', 37000, 20030, 3, 0),
(5080611, 'Column5080611', 'Column5080611', 0, 0, 3, 0);
CREATE TABLE OffshoreGasDisposalMethod (LookUpRowID INT, [Column5080610] DOUBLE, [Column5080611] DOUBLE);
INSERT INTO OffshoreGasDisposalMethod VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE Op_PlatDevLearningPPMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO Op_PlatDevLearningPPMeta VALUES
(102024, 'Learn_102024', 'Learn_102024', 0, 0, 3, 0),
(102025, 'NumberOfWellsPerRig_102025', 'NumberOfWellsPerRig_102025', 0, 0, 3, 0),
(102026, 'NumberOfWellsPerRig_102026', 'NumberOfWellsPerRig_102026', 0, 0, 3, 0),
(102118, 'Learn_102118', 'Learn_102118', 0, 0, 3, 0),
(102119, 'Number', 'Number', 0, 0, 3, 0);
CREATE TABLE Op_PlatDevLearningPP (LookUpRowID INT, [Learn_102024] DOUBLE, [NumberOfWellsPerRig_102025] DOUBLE, [NumberOfWellsPerRig_102026] DOUBLE, [Learn_102118] DOUBLE, [Number] DOUBLE);
INSERT INTO Op_PlatDevLearningPP VALUES
(1, 0, 1, 1, 0, 1),
(2, 1000000, 1, 1, 1000000, 1);
CREATE TABLE PPDrillDevMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO PPDrillDevMeta VALUES
(102024, 'Learn_102024', 'Learn_102024', 0, 0, 3, 0),
(102025, 'NumberOfWellsPerRig_102025', 'NumberOfWellsPerRig_102025', 0, 0, 3, 0),
(102026, 'NumberOfWellsPerRig_102026', 'NumberOfWellsPerRig_102026', 0, 0, 3, 0),
(102118, 'Learn_102118', 'Learn_102118', 0, 0, 3, 0),
(102119, 'Number', 'Number', 0, 0, 3, 0);
CREATE TABLE PPDrillDev (LookUpRowID INT, [Learn_102024] DOUBLE, [NumberOfWellsPerRig_102025] DOUBLE, [NumberOfWellsPerRig_102026] DOUBLE, [Learn_102118] DOUBLE, [Number] DOUBLE);
INSERT INTO PPDrillDev VALUES
(1, 0, 1, 1, 0, 1),
(2, 1000000, 1, 1, 1000000, 1);
CREATE TABLE PhysicalPropertiesMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO PhysicalPropertiesMeta VALUES
(100735, 'SortOrder', 'SortOrder', 0, 0, 3, 0),
(100736, 'MwNumber', 'MwNumber', 0, 0, 3, 0),
(100737, 'WatHeatOfVapourisation', 'WatHeatOfVapourisation', 87000, 57010, 3, 0),
(100738, 'LngAverageEnthalpy', 'LngAverageEnthalpy', 87000, 57010, 3, 0),
(100739, 'LngFlameTempN2600F', 'LngFlameTempN2600F', 87000, 57010, 3, 0),
(100740, 'EnthalpyHc', 'EnthalpyHc', 87000, 57010, 3, 0);
CREATE TABLE PhysicalProperties (LookUpRowID INT, [SortOrder] DOUBLE, [MwNumber] DOUBLE, [WatHeatOfVapourisation] DOUBLE, [LngAverageEnthalpy] DOUBLE, [LngFlameTempN2600F] DOUBLE, [EnthalpyHc] DOUBLE);
INSERT INTO PhysicalProperties VALUES
(1, 0, 1, 1, 1, 1, 1),
(2, 1000000, 1, 1, 1, 1, 1);
CREATE TABLE TabJKEnvConditionsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabJKEnvConditionsMeta VALUES
(5020201, 'TabJkEnvCond', 'TabJkEnvCond', 0, 0, 3, 0),
(5020202, 'TabJkEnvWaveHeight', 'TabJkEnvWaveHeight', 1000, 1000, 3, 0),
(5020204, 'TabJkEnvWindSpeed', 'TabJkEnvWindSpeed', 44000, 26000, 3, 0),
(5020205, 'TabJkEnvTidalCurrent', 'TabJkEnvTidalCurrent', 44000, 26000, 3, 0);
CREATE TABLE TabJKEnvConditions (LookUpRowID INT, [TabJkEnvCond] DOUBLE, [TabJkEnvWaveHeight] DOUBLE, [TabJkEnvWindSpeed] DOUBLE, [TabJkEnvTidalCurrent] DOUBLE);
INSERT INTO TabJKEnvConditions VALUES
(1, 0, 1, 1, 1),
(2, 1000000, 1, 1, 1);
CREATE TABLE TabPLMaterialPropertiesMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabPLMaterialPropertiesMeta VALUES
(5030150, 'KEY_Mat_Desc_COL', 'KEY_Mat_Desc_COL', 0, 0, 3, 0),
(5030151, 'KEY_Mat_Density_COL', 'KEY_Mat_Density_COL', 41000, 22000, 3, 0),
(5030153, 'KEY_Mat_CA_COL', 'KEY_Mat_CA_COL', 1000, 1020, 3, 0),
(5030155, 'KEY_Mat_YieldStress_COL', 'KEY_Mat_YieldStress_COL', 21000, 28040, 3, 0);
CREATE TABLE TabPLMaterialProperties (LookUpRowID INT, [KEY_Mat_Desc_COL] DOUBLE, [KEY_Mat_Density_COL] DOUBLE, [KEY_Mat_CA_COL] DOUBLE, [KEY_Mat_YieldStress_COL] DOUBLE);
INSERT INTO TabPLMaterialProperties VALUES
(1, 0, 1, 1, 1),
(2, 1000000, 1, 1, 1);
CREATE TABLE TabPPDRPlatDevCompleteMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabPPDRPlatDevCompleteMeta VALUES
(100988, 'Depth_100988', 'Depth_100988', 1000, 1000, 3, 0),
(100989, 'Duration_100989', 'Duration_100989', 22000, 6030, 3, 0),
(100990, 'Depth_100990', 'Depth_100990', 1000, 1000, 3, 0),
(100991, 'Duration_100991', 'Duration_100991', 22000, 6030, 3, 0),
(100992, 'Depth_100992', 'Depth_100992', 1000, 1000, 3, 0),
(100993, 'Duration_100993', 'Duration_100993', 22000, 6030, 3, 0);
CREATE TABLE TabPPDRPlatDevComplete (LookUpRowID INT, [Depth_100988] DOUBLE, [Duration_100989] DOUBLE, [Depth_100990] DOUBLE, [Duration_100991] DOUBLE, [Depth_100992] DOUBLE, [Duration_100993] DOUBLE);
INSERT INTO TabPPDRPlatDevComplete VALUES
(1, 0, 1, 0, 1, 0, 1),
(2, 1000000, 1, 1000000, 1, 1000000, 1);
CREATE TABLE TabPPDRPlatDevDrillMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabPPDRPlatDevDrillMeta VALUES
(600622, 'Depth_600622', 'Depth_600622', 1000, 1000, 3, 0),
(600632, 'EstimatedDays_600632', 'EstimatedDays_600632', 22000, 6030, 3, 0),
(601022, 'Depth_601022', 'Depth_601022', 1000, 1000, 3, 0),
(601032, 'EstimatedDays_601032', 'EstimatedDays_601032', 22000, 6030, 3, 0);
CREATE TABLE TabPPDRPlatDevDrill (LookUpRowID INT, [Depth_600622] DOUBLE, [EstimatedDays_600632] DOUBLE, [Depth_601022] DOUBLE, [EstimatedDays_601032] DOUBLE);
INSERT INTO TabPPDRPlatDevDrill VALUES
(1, 0, 1, 0, 1),
(2, 1000000, 1, 1000000, 1);
CREATE TABLE TabPRControlCommPowerDemandMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabPRControlCommPowerDemandMeta VALUES
(102031, 'PRTableIndependentVariableUnit', 'PRTableIndependentVariableUnit', 37000, 20130, 3, 0),
(102034, 'RegDemandInterpTableDependentVarCCS', 'RegDemandInterpTableDependentVarCCS', 15000, 7010, 3, 0),
(102035, 'RegDemandInterpTableDependentVarDCS', 'RegDemandInterpTableDependentVarDCS', 15000, 7010, 3, 0),
(102036, 'RegDemandInterpTableDependentVarTelemetry', 'RegDemandInterpTableDependentVarTelemetry', 15000, 7010, 3, 0),
(622432, 'PR_OilProduction', 'PR_OilProduction', 0, 0, 3, 0),
(622443, 'PR_GasProduction', 'PR_GasProduction', 0, 0, 3, 0),
(622454, 'PR_DistributedPower', 'PR_DistributedPower', 15000, 7010, 3, 0),
(622465, 'PR_ConventionalPower', 'PR_ConventionalPower', 15000, 7010, 3, 0),
(622476, 'PR_BasicLocalPower', 'PR_BasicLocalPower', 15000, 7010, 3, 0);
CREATE TABLE TabPRControlCommPowerDemand (LookUpRowID INT, [PRTableIndependentVariableUnit] DOUBLE, [RegDemandInterpTableDependentVarCCS] DOUBLE, [RegDemandInterpTableDependentVarDCS] DOUBLE, [RegDemandInterpTableDependentVarTelemetry] DOUBLE, [PR_OilProduction] DOUBLE, [PR_GasProduction] DOUBLE, [PR_DistributedPower] DOUBLE, [PR_ConventionalPower] DOUBLE, [PR_BasicLocalPower] DOUBLE);
INSERT INTO TabPRControlCommPowerDemand VALUES
(1, 0, 1, 1, 1, 0, 0, 1, 1, 1),
(2, 1000000, 1, 1, 1, 1000000, 1000000, 1, 1, 1);
CREATE TABLE TabPRSafetyMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabPRSafetyMeta VALUES
(102037, 'FirefightingSystemArea_m2', 'FirefightingSystemArea_m2', 6000, 2000, 3, 0),
(622446, 'HighPressure_sys_wt_te', 'HighPressure_sys_wt_te', 13000, 4010, 3, 0),
(622447, 'ModularArea_m2', 'ModularArea_m2', 6000, 2000, 3, 0),
(622448, 'Fire_pump_pwr_kw', 'Fire_pump_pwr_kw', 15000, 7010, 3, 0);
CREATE TABLE TabPRSafety (LookUpRowID INT, [FirefightingSystemArea_m2] DOUBLE, [HighPressure_sys_wt_te] DOUBLE, [ModularArea_m2] DOUBLE, [Fire_pump_pwr_kw] DOUBLE);
INSERT INTO TabPRSafety VALUES
(1, 0, 1, 1, 1),
(2, 1000000, 1, 1, 1);
CREATE TABLE TabSSMPPDesProjManMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabSSMPPDesProjManMeta VALUES
(62531, 'MppPumpCount', 'MppPumpCount', 0, 0, 3, 0),
(102045, 'tblDesign', 'tblDesign', 27000, 12020, 3, 0),
(102046, 'tblDesignKeito', 'tblDesignKeito', 27000, 12020, 3, 0),
(102047, 'tblProjectManagement', 'tblProjectManagement', 27000, 12020, 3, 0);
CREATE TABLE TabSSMPPDesProjMan (LookUpRowID INT, [MppPumpCount] DOUBLE, [tblDesign] DOUBLE, [tblDesignKeito] DOUBLE, [tblProjectManagement] DOUBLE);
INSERT INTO TabSSMPPDesProjMan VALUES
(1, 0, 1, 1, 1),
(2, 1000000, 1, 1, 1);
CREATE TABLE TabSSMPPEfficiencyMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabSSMPPEfficiencyMeta VALUES
(63031, 'MppGvf', 'MppGvf', 0, 0, 3, 0),
(63061, 'MppEfficiency', 'MppEfficiency', 0, 0, 3, 0);
CREATE TABLE TabSSMPPEfficiency (LookUpRowID INT, [MppGvf] DOUBLE, [MppEfficiency] DOUBLE);
INSERT INTO TabSSMPPEfficiency VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE TabSSMPPStationMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabSSMPPStationMeta VALUES
(62031, 'PowerPerPump', 'PowerPerPump', 15000, 7020, 3, 0),
(62061, 'PumpWeight', 'PumpWeight', 13000, 4010, 3, 0),
(62091, 'MotorWeight', 'MotorWeight', 13000, 4010, 3, 0),
(62121, 'ModuleFrameWeight', 'ModuleFrameWeight', 13000, 4010, 3, 0),
(62151, 'StationFrameWeight', 'StationFrameWeight', 13000, 4010, 3, 0),
(62181, 'StationPipingValvesWeight', 'StationPipingValvesWeight', 13000, 4010, 3, 0);
CREATE TABLE TabSSMPPStation (LookUpRowID INT, [PowerPerPump] DOUBLE, [PumpWeight] DOUBLE, [MotorWeight] DOUBLE, [ModuleFrameWeight] DOUBLE, [StationFrameWeight] DOUBLE, [StationPipingValvesWeight] DOUBLE);
INSERT INTO TabSSMPPStation VALUES
(1, 0, 1, 1, 1, 1, 1),
(2, 1000000, 1, 1, 1, 1, 1);
CREATE TABLE TabSSMPPStructureMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabSSMPPStructureMeta VALUES
(62231, 'StationWeight', 'StationWeight', 13000, 4010, 3, 0),
(102056, 'tblAverageSoilCondition', 'tblAverageSoilCondition', 13000, 4010, 3, 0),
(102057, 'tblGoodSoilCondition', 'tblGoodSoilCondition', 13000, 4010, 3, 0),
(102059, 'tblPoorSoilCondition', 'tblPoorSoilCondition', 13000, 4010, 3, 0),
(102060, 'tblProtectionFrameWeight', 'tblProtectionFrameWeight', 13000, 4010, 3, 0);
CREATE TABLE TabSSMPPStructure (LookUpRowID INT, [StationWeight] DOUBLE, [tblAverageSoilCondition] DOUBLE, [tblGoodSoilCondition] DOUBLE, [tblPoorSoilCondition] DOUBLE, [tblProtectionFrameWeight] DOUBLE);
INSERT INTO TabSSMPPStructure VALUES
(1, 0, 1, 1, 1, 1),
(2, 1000000, 1, 1, 1, 1);
CREATE TABLE TabSSTXMPPControlMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabSSTXMPPControlMeta VALUES
(440711, 'Power', 'Power', 15000, 7020, 3, 0),
(440741, 'MasterControlStationWeight', 'MasterControlStationWeight', 0, 0, 3, 0),
(440831, 'HpuWeight', 'HpuWeight', 0, 0, 3, 0),
(440861, 'TutuWeight', 'TutuWeight', 0, 0, 3, 0);
CREATE TABLE TabSSTXMPPControl (LookUpRowID INT, [Power] DOUBLE, [MasterControlStationWeight] DOUBLE, [HpuWeight] DOUBLE, [TutuWeight] DOUBLE);
INSERT INTO TabSSTXMPPControl VALUES
(1, 0, 1, 1, 1),
(2, 1000000, 1, 1, 1);
CREATE TABLE TabSSTXMPPPowerSupplyMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabSSTXMPPPowerSupplyMeta VALUES
(102062, 'tblStepUpTransformerWeightList', 'tblStepUpTransformerWeightList', 0, 0, 3, 0),
(102064, 'tblVariableSpeedDriveWeightList', 'tblVariableSpeedDriveWeightList', 0, 0, 3, 0),
(440811, 'PowerPerPump', 'PowerPerPump', 15000, 7020, 3, 0);
CREATE TABLE TabSSTXMPPPowerSupply (LookUpRowID INT, [tblStepUpTransformerWeightList] DOUBLE, [tblVariableSpeedDriveWeightList] DOUBLE, [PowerPerPump] DOUBLE);
INSERT INTO TabSSTXMPPPowerSupply VALUES
(1, 1, 1, 0),
(2, 1, 1, 1000000);
CREATE TABLE TabTFControlCommPowerDemandMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabTFControlCommPowerDemandMeta VALUES
(102065, 'firstAvailablePositionControlAndCommunicationsDemandTableOption', 'firstAvailablePositionControlAndCommunicationsDemandTableOption', 15000, 7010, 3, 0),
(102066, 'secondAvailablePositionControlAndCommunicationsDemandTableOption', 'secondAvailablePositionControlAndCommunicationsDemandTableOption', 15000, 7010, 3, 0),
(102067, 'secondItemControlAndCommunicationsDemandTableThroughput', 'secondItemControlAndCommunicationsDemandTableThroughput', 0, 0, 3, 0),
(102068, 'thirdAvailablePositionControlAndCommunicationsDemandTableOption', 'thirdAvailablePositionControlAndCommunicationsDemandTableOption', 15000, 7010, 3, 0),
(102069, 'thirdItemControlAndCommunicationsDemandTableThroughput', 'thirdItemControlAndCommunicationsDemandTableThroughput', 0, 0, 3, 0);
CREATE TABLE TabTFControlCommPowerDemand (LookUpRowID INT, [firstAvailablePositionControlAndCommunicationsDemandTableOption] DOUBLE, [secondAvailablePositionControlAndCommunicationsDemandTableOption] DOUBLE, [secondItemControlAndCommunicationsDemandTableThroughput] DOUBLE, [thirdAvailablePositionControlAndCommunicationsDemandTableOption] DOUBLE, [thirdItemControlAndCommunicationsDemandTableThroughput] DOUBLE);
INSERT INTO TabTFControlCommPowerDemand VALUES
(1, 1, 1, 0, 1, 0),
(2, 1, 1, 1000000, 1, 1000000);
CREATE TABLE TabTFLNGVAPORIZERWEIGHTSMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabTFLNGVAPORIZERWEIGHTSMeta VALUES
(100794, 'OTBLTRACKCAPACITYM3D', 'OTBLTRACKCAPACITYM3D', 35000, 17030, 3, 0),
(100795, 'WEIGHTKG', 'WEIGHTKG', 13000, 4000, 3, 0),
(100796, 'SUBMERGEDCOMBUSTIONWEIGHTKG', 'SUBMERGEDCOMBUSTIONWEIGHTKG', 13000, 4000, 3, 0);
CREATE TABLE TabTFLNGVAPORIZERWEIGHTS (LookUpRowID INT, [OTBLTRACKCAPACITYM3D] DOUBLE, [WEIGHTKG] DOUBLE, [SUBMERGEDCOMBUSTIONWEIGHTKG] DOUBLE);
INSERT INTO TabTFLNGVAPORIZERWEIGHTS VALUES
(1, 0, 1, 1),
(2, 1000000, 1, 1);
CREATE TABLE TabTFMETERINGWEIGHTSMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabTFMETERINGWEIGHTSMeta VALUES
(100886, 'OTBLMETERINGTRACKCAPACITY', 'OTBLMETERINGTRACKCAPACITY', 37000, 20130, 3, 0),
(100887, 'WEIGHT', 'WEIGHT', 13000, 4000, 3, 0),
(100888, 'FOOTPRINT', 'FOOTPRINT', 6000, 2000, 3, 0);
CREATE TABLE TabTFMETERINGWEIGHTS (LookUpRowID INT, [OTBLMETERINGTRACKCAPACITY] DOUBLE, [WEIGHT] DOUBLE, [FOOTPRINT] DOUBLE);
INSERT INTO TabTFMETERINGWEIGHTS VALUES
(1, 0, 1, 1),
(2, 1000000, 1, 1);
CREATE TABLE TabTFSafetyMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabTFSafetyMeta VALUES
(601051, 'AFW', 'AFW', 9000, 16000, 3, 0),
(601052, 'InducedWeight', 'InducedWeight', 13000, 4010, 3, 0),
(601053, 'Area', 'Area', 6000, 2000, 3, 0),
(601054, 'Power', 'Power', 15000, 7000, 3, 0);
CREATE TABLE TabTFSafety (LookUpRowID INT, [AFW] DOUBLE, [InducedWeight] DOUBLE, [Area] DOUBLE, [Power] DOUBLE);
INSERT INTO TabTFSafety VALUES
(1, 0, 1, 1, 1),
(2, 1000000, 1, 1, 1);
CREATE TABLE TabTXFlareWeightsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabTXFlareWeightsMeta VALUES
(5030160, 'MIN_FLOW', 'MIN_FLOW', 37000, 20130, 3, 0),
(5030161, 'VENT', 'VENT', 13000, 4010, 3, 0),
(5030162, 'TOWER', 'TOWER', 13000, 4010, 3, 0),
(5030163, 'BOOM', 'BOOM', 13000, 4010, 3, 0);
CREATE TABLE TabTXFlareWeights (LookUpRowID INT, [MIN_FLOW] DOUBLE, [VENT] DOUBLE, [TOWER] DOUBLE, [BOOM] DOUBLE);
INSERT INTO TabTXFlareWeights VALUES
(1, 0, 1, 1, 1),
(2, 1000000, 1, 1, 1);
CREATE TABLE TabTXLiquidMeterMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabTXLiquidMeterMeta VALUES
(440098, 'Flow_m3_d', 'Flow_m3_d', 35000, 17030, 3, 0),
(440099, 'Weight', 'Weight', 13000, 4010, 3, 0);
CREATE TABLE TabTXLiquidMeter (LookUpRowID INT, [Flow_m3_d] DOUBLE, [Weight] DOUBLE);
INSERT INTO TabTXLiquidMeter VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE TabTXPrimaryIntegratedLWMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabTXPrimaryIntegratedLWMeta VALUES
(102071, 'JacketLiteTopMetaJacketLiteTopTotalG_te', 'JacketLiteTopMetaJacketLiteTopTotalG_te', 13000, 4010, 3, 0),
(102072, 'MetaGbswithTripodStdTop_te', 'MetaGbswithTripodStdTop_te', 13000, 4010, 3, 0),
(102073, 'MetaGbswithoutTripodStdTop_te', 'MetaGbswithoutTripodStdTop_te', 13000, 4010, 3, 0),
(102075, 'MetaIntegratedTotalG_te', 'MetaIntegratedTotalG_te', 13000, 4010, 3, 0),
(102076, 'MetaJacketLiteTop_te', 'MetaJacketLiteTop_te', 13000, 4010, 3, 0),
(102077, 'MetaJacket_te', 'MetaJacket_te', 13000, 4010, 3, 0),
(102078, 'MetaTLPsparStdTop_te', 'MetaTLPsparStdTop_te', 13000, 4010, 3, 0),
(102079, 'FloatingFacilitiesTLPsparH_te', 'FloatingFacilitiesTLPsparH_te', 13000, 4010, 3, 0),
(102080, 'GbsnotripodmFixedPlatformG_te', 'GbsnotripodmFixedPlatformG_te', 13000, 4010, 3, 0),
(102081, 'GbstripodmFixedPlatformG_te', 'GbstripodmFixedPlatformG_te', 13000, 4010, 3, 0),
(102082, 'JacketmFixedPlatformG_te', 'JacketmFixedPlatformG_te', 13000, 4010, 3, 0),
(102085, 'BargeH_te', 'BargeH_te', 13000, 4010, 3, 0),
(102086, 'ModularCHfixedpipebridges_te', 'ModularCHfixedpipebridges_te', 13000, 4010, 3, 0),
(102089, 'Semisub_LA_Conversions_te', 'Semisub_LA_Conversions_te', 13000, 4010, 3, 0),
(102090, 'Semisub_LA_newbuilds_te', 'Semisub_LA_newbuilds_te', 13000, 4010, 3, 0),
(102091, 'TankerLAConversionsshipshapeaft_te', 'TankerLAConversionsshipshapeaft_te', 13000, 4010, 3, 0),
(102092, 'TankerLAnewbuildscustomaft_te', 'TankerLAnewbuildscustomaft_te', 13000, 4010, 3, 0),
(102093, 'TankerLAnewbuildsshipshESP_te', 'TankerLAnewbuildsshipshESP_te', 13000, 4010, 3, 0);
CREATE TABLE TabTXPrimaryIntegratedLW (LookUpRowID INT, [JacketLiteTopMetaJacketLiteTopTotalG_te] DOUBLE, [MetaGbswithTripodStdTop_te] DOUBLE, [MetaGbswithoutTripodStdTop_te] DOUBLE, [MetaIntegratedTotalG_te] DOUBLE, [MetaJacketLiteTop_te] DOUBLE, [MetaJacket_te] DOUBLE, [MetaTLPsparStdTop_te] DOUBLE, [FloatingFacilitiesTLPsparH_te] DOUBLE, [GbsnotripodmFixedPlatformG_te] DOUBLE, [GbstripodmFixedPlatformG_te] DOUBLE, [JacketmFixedPlatformG_te] DOUBLE, [BargeH_te] DOUBLE, [ModularCHfixedpipebridges_te] DOUBLE, [Semisub_LA_Conversions_te] DOUBLE, [Semisub_LA_newbuilds_te] DOUBLE, [TankerLAConversionsshipshapeaft_te] DOUBLE, [TankerLAnewbuildscustomaft_te] DOUBLE, [TankerLAnewbuildsshipshESP_te] DOUBLE);
INSERT INTO TabTXPrimaryIntegratedLW VALUES
(1, 0, 1, 1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1),
(2, 1000000, 1, 1, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1);
CREATE TABLE TabTXPrimaryModularMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabTXPrimaryModularMeta VALUES
(102072, 'MetaGbswithTripodStdTop_te', 'MetaGbswithTripodStdTop_te', 13000, 4010, 3, 0),
(102073, 'MetaGbswithoutTripodStdTop_te', 'MetaGbswithoutTripodStdTop_te', 13000, 4010, 3, 0),
(102076, 'MetaJacketLiteTop_te', 'MetaJacketLiteTop_te', 13000, 4010, 3, 0),
(102077, 'MetaJacket_te', 'MetaJacket_te', 13000, 4010, 3, 0),
(102078, 'MetaTLPsparStdTop_te', 'MetaTLPsparStdTop_te', 13000, 4010, 3, 0),
(102079, 'FloatingFacilitiesTLPsparH_te', 'FloatingFacilitiesTLPsparH_te', 13000, 4010, 3, 0),
(102080, 'GbsnotripodmFixedPlatformG_te', 'GbsnotripodmFixedPlatformG_te', 13000, 4010, 3, 0),
(102081, 'GbstripodmFixedPlatformG_te', 'GbstripodmFixedPlatformG_te', 13000, 4010, 3, 0),
(102082, 'JacketmFixedPlatformG_te', 'JacketmFixedPlatformG_te', 13000, 4010, 3, 0),
(102083, 'ModularTotalG_k', 'ModularTotalG_k', 13000, 4010, 3, 0),
(102085, 'BargeH_te', 'BargeH_te', 13000, 4010, 3, 0),
(102086, 'ModularCHfixedpipebridges_te', 'ModularCHfixedpipebridges_te', 13000, 4010, 3, 0),
(102089, 'Semisub_LA_Conversions_te', 'Semisub_LA_Conversions_te', 13000, 4010, 3, 0),
(102090, 'Semisub_LA_newbuilds_te', 'Semisub_LA_newbuilds_te', 13000, 4010, 3, 0),
(102091, 'TankerLAConversionsshipshapeaft_te', 'TankerLAConversionsshipshapeaft_te', 13000, 4010, 3, 0),
(102092, 'TankerLAnewbuildscustomaft_te', 'TankerLAnewbuildscustomaft_te', 13000, 4010, 3, 0),
(102093, 'TankerLAnewbuildsshipshESP_te', 'TankerLAnewbuildsshipshESP_te', 13000, 4010, 3, 0);
CREATE TABLE TabTXPrimaryModular (LookUpRowID INT, [MetaGbswithTripodStdTop_te] DOUBLE, [MetaGbswithoutTripodStdTop_te] DOUBLE, [MetaJacketLiteTop_te] DOUBLE, [MetaJacket_te] DOUBLE, [MetaTLPsparStdTop_te] DOUBLE, [FloatingFacilitiesTLPsparH_te] DOUBLE, [GbsnotripodmFixedPlatformG_te] DOUBLE, [GbstripodmFixedPlatformG_te] DOUBLE, [JacketmFixedPlatformG_te] DOUBLE, [ModularTotalG_k] DOUBLE, [BargeH_te] DOUBLE, [ModularCHfixedpipebridges_te] DOUBLE, [Semisub_LA_Conversions_te] DOUBLE, [Semisub_LA_newbuilds_te] DOUBLE, [TankerLAConversionsshipshapeaft_te] DOUBLE, [TankerLAnewbuildscustomaft_te] DOUBLE, [TankerLAnewbuildsshipshESP_te] DOUBLE);
INSERT INTO TabTXPrimaryModular VALUES
(1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 1, 1, 1, 1, 1, 1, 1),
(2, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1000000, 1, 1, 1, 1, 1, 1, 1);
CREATE TABLE TabTXPrimaryPauMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabTXPrimaryPauMeta VALUES
(102072, 'MetaGbswithTripodStdTop_te', 'MetaGbswithTripodStdTop_te', 13000, 4010, 3, 0),
(102073, 'MetaGbswithoutTripodStdTop_te', 'MetaGbswithoutTripodStdTop_te', 13000, 4010, 3, 0),
(102076, 'MetaJacketLiteTop_te', 'MetaJacketLiteTop_te', 13000, 4010, 3, 0),
(102077, 'MetaJacket_te', 'MetaJacket_te', 13000, 4010, 3, 0),
(102078, 'MetaTLPsparStdTop_te', 'MetaTLPsparStdTop_te', 13000, 4010, 3, 0),
(102079, 'FloatingFacilitiesTLPsparH_te', 'FloatingFacilitiesTLPsparH_te', 13000, 4010, 3, 0),
(102080, 'GbsnotripodmFixedPlatformG_te', 'GbsnotripodmFixedPlatformG_te', 13000, 4010, 3, 0),
(102081, 'GbstripodmFixedPlatformG_te', 'GbstripodmFixedPlatformG_te', 13000, 4010, 3, 0),
(102082, 'JacketmFixedPlatformG_te', 'JacketmFixedPlatformG_te', 13000, 4010, 3, 0),
(102085, 'BargeH_te', 'BargeH_te', 13000, 4010, 3, 0),
(102086, 'ModularCHfixedpipebridges_te', 'ModularCHfixedpipebridges_te', 13000, 4010, 3, 0),
(102088, 'ModuleFrameTotalH_te', 'ModuleFrameTotalH_te', 13000, 4010, 3, 0),
(102089, 'Semisub_LA_Conversions_te', 'Semisub_LA_Conversions_te', 13000, 4010, 3, 0),
(102090, 'Semisub_LA_newbuilds_te', 'Semisub_LA_newbuilds_te', 13000, 4010, 3, 0),
(102091, 'TankerLAConversionsshipshapeaft_te', 'TankerLAConversionsshipshapeaft_te', 13000, 4010, 3, 0),
(102092, 'TankerLAnewbuildscustomaft_te', 'TankerLAnewbuildscustomaft_te', 13000, 4010, 3, 0),
(102093, 'TankerLAnewbuildsshipshESP_te', 'TankerLAnewbuildsshipshESP_te', 13000, 4010, 3, 0);
CREATE TABLE TabTXPrimaryPau (LookUpRowID INT, [MetaGbswithTripodStdTop_te] DOUBLE, [MetaGbswithoutTripodStdTop_te] DOUBLE, [MetaJacketLiteTop_te] DOUBLE, [MetaJacket_te] DOUBLE, [MetaTLPsparStdTop_te] DOUBLE, [FloatingFacilitiesTLPsparH_te] DOUBLE, [GbsnotripodmFixedPlatformG_te] DOUBLE, [GbstripodmFixedPlatformG_te] DOUBLE, [JacketmFixedPlatformG_te] DOUBLE, [BargeH_te] DOUBLE, [ModularCHfixedpipebridges_te] DOUBLE, [ModuleFrameTotalH_te] DOUBLE, [Semisub_LA_Conversions_te] DOUBLE, [Semisub_LA_newbuilds_te] DOUBLE, [TankerLAConversionsshipshapeaft_te] DOUBLE, [TankerLAnewbuildscustomaft_te] DOUBLE, [TankerLAnewbuildsshipshESP_te] DOUBLE);
INSERT INTO TabTXPrimaryPau VALUES
(1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 1, 1, 1, 1, 1),
(2, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1000000, 1, 1, 1, 1, 1);
CREATE TABLE TabTXPrimarySteelHpHtFactorsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabTXPrimarySteelHpHtFactorsMeta VALUES
(102095, 'TotalEbAndSEcBkFactorFunction', 'TotalEbAndSEcBkFactorFunction', 0, 0, 3, 0),
(102096, 'TotalEbAndSEcBkteAndFactor', 'TotalEbAndSEcBkteAndFactor', 13000, 4010, 3, 0);
CREATE TABLE TabTXPrimarySteelHpHtFactors (LookUpRowID INT, [TotalEbAndSEcBkFactorFunction] DOUBLE, [TotalEbAndSEcBkteAndFactor] DOUBLE);
INSERT INTO TabTXPrimarySteelHpHtFactors VALUES
(1, 1, 0),
(2, 1, 1000000);
CREATE TABLE TabTXSecondaryIntegratedMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabTXSecondaryIntegratedMeta VALUES
(102098, 'Eocwkgecatgo_k', 'Eocwkgecatgo_k', 13000, 4010, 3, 0),
(102099, 'Eocwkgecatgo_te', 'Eocwkgecatgo_te', 13000, 4010, 3, 0);
CREATE TABLE TabTXSecondaryIntegrated (LookUpRowID INT, [Eocwkgecatgo_k] DOUBLE, [Eocwkgecatgo_te] DOUBLE);
INSERT INTO TabTXSecondaryIntegrated VALUES
(1, 1, 0),
(2, 1, 1000000);
CREATE TABLE TabTXSecondaryModularMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabTXSecondaryModularMeta VALUES
(102101, 'Eocwkgecatgo_k', 'Eocwkgecatgo_k', 13000, 4010, 3, 0),
(102102, 'Eocwkgecatgo_te', 'Eocwkgecatgo_te', 13000, 4010, 3, 0);
CREATE TABLE TabTXSecondaryModular (LookUpRowID INT, [Eocwkgecatgo_k] DOUBLE, [Eocwkgecatgo_te] DOUBLE);
INSERT INTO TabTXSecondaryModular VALUES
(1, 1, 0),
(2, 1, 1000000);
CREATE TABLE TabTXSecondaryPauMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabTXSecondaryPauMeta VALUES
(102104, 'ModuleFrameG_k', 'ModuleFrameG_k', 13000, 4010, 3, 0),
(102105, 'ModuleFrameG_te', 'ModuleFrameG_te', 13000, 4010, 3, 0);
CREATE TABLE TabTXSecondaryPau (LookUpRowID INT, [ModuleFrameG_k] DOUBLE, [ModuleFrameG_te] DOUBLE);
INSERT INTO TabTXSecondaryPau VALUES
(1, 1, 0),
(2, 1, 1000000);
CREATE TABLE TabTXWellheadXmasMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabTXWellheadXmasMeta VALUES
(440087, 'TX_PressureRating', 'TX_PressureRating', 18000, 9060, 3, 0),
(440117, 'TX_WeightPerWell', 'TX_WeightPerWell', 13000, 4010, 3, 0);
CREATE TABLE TabTXWellheadXmas (LookUpRowID INT, [TX_PressureRating] DOUBLE, [TX_WeightPerWell] DOUBLE);
INSERT INTO TabTXWellheadXmas VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE TabWEManifoldGasWeightMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabWEManifoldGasWeightMeta VALUES
(620600, 'Flowrate', 'Flowrate', 37000, 20130, 3, 0),
(620601, 'E_300_ANSI', 'E_300_ANSI', 13000, 4010, 3, 0),
(620602, 'E_600_ANSI', 'E_600_ANSI', 13000, 4010, 3, 0),
(620603, 'E_900_ANSI', 'E_900_ANSI', 13000, 4010, 3, 0),
(620604, 'E_1500_ANSI', 'E_1500_ANSI', 13000, 4010, 3, 0);
CREATE TABLE TabWEManifoldGasWeight (LookUpRowID INT, [Flowrate] DOUBLE, [E_300_ANSI] DOUBLE, [E_600_ANSI] DOUBLE, [E_900_ANSI] DOUBLE, [E_1500_ANSI] DOUBLE);
INSERT INTO TabWEManifoldGasWeight VALUES
(1, 0, 1, 1, 1, 1),
(2, 1000000, 1, 1, 1, 1);
CREATE TABLE TabWEManifoldLiquidWeightMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabWEManifoldLiquidWeightMeta VALUES
(620600, 'Flowrate', 'Flowrate', 35000, 17150, 3, 0),
(620601, 'E_300_ANSI', 'E_300_ANSI', 13000, 4010, 3, 0),
(620602, 'E_600_ANSI', 'E_600_ANSI', 13000, 4010, 3, 0),
(620603, 'E_900_ANSI', 'E_900_ANSI', 13000, 4010, 3, 0),
(620604, 'E_1500_ANSI', 'E_1500_ANSI', 13000, 4010, 3, 0);
CREATE TABLE TabWEManifoldLiquidWeight (LookUpRowID INT, [Flowrate] DOUBLE, [E_300_ANSI] DOUBLE, [E_600_ANSI] DOUBLE, [E_900_ANSI] DOUBLE, [E_1500_ANSI] DOUBLE);
INSERT INTO TabWEManifoldLiquidWeight VALUES
(1, 0, 1, 1, 1, 1),
(2, 1000000, 1, 1, 1, 1);
CREATE TABLE TabWEPowerDistributionMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabWEPowerDistributionMeta VALUES
(620400, 'Power_requirements', 'Power_requirements', 15000, 7010, 3, 0),
(620401, 'Power_distribution_weight', 'Power_distribution_weight', 13000, 4010, 3, 0),
(620402, 'Distribution_equipment_area', 'Distribution_equipment_area', 6000, 2000, 3, 0);
CREATE TABLE TabWEPowerDistribution (LookUpRowID INT, [Power_requirements] DOUBLE, [Power_distribution_weight] DOUBLE, [Distribution_equipment_area] DOUBLE);
INSERT INTO TabWEPowerDistribution VALUES
(1, 0, 1, 1),
(2, 1000000, 1, 1);
CREATE TABLE tabSEDesignMgmtMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tabSEDesignMgmtMeta VALUES
(100107, 'dictTypeColumn', 'dictTypeColumn', 0, 0, 3, 0),
(100108, 'designTimeColumn', 'designTimeColumn', 0, 0, 3, 0);
CREATE TABLE tabSEDesignMgmt (LookUpRowID INT, [dictTypeColumn] DOUBLE, [designTimeColumn] DOUBLE);
INSERT INTO tabSEDesignMgmt VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tabSEProjManTimeMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tabSEProjManTimeMeta VALUES
(100207, 'dictTypeColumn', 'dictTypeColumn', 0, 0, 3, 0),
(100208, 'projmanTimeColumn', 'projmanTimeColumn', 0, 0, 3, 0);
CREATE TABLE tabSEProjManTime (LookUpRowID INT, [dictTypeColumn] DOUBLE, [projmanTimeColumn] DOUBLE);
INSERT INTO tabSEProjManTime VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblDrillingCurvesMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblDrillingCurvesMeta VALUES
(33300001, 'Point', 'Point', 0, 0, 3, 0),
(33300002, 'Exploration', 'Exploration', 0, 0, 3, 0),
(33300003, 'PlatformVerticalDrilling', 'PlatformVerticalDrilling', 0, 0, 3, 0),
(33300004, 'PlatformVerticalCompletion', 'PlatformVerticalCompletion', 0, 0, 3, 0),
(33300005, 'PlatformDeviatedDrilling', 'PlatformDeviatedDrilling', 0, 0, 3, 0),
(33300006, 'PlatformDeviatedCompletion', 'PlatformDeviatedCompletion', 0, 0, 3, 0),
(33300007, 'JackUpVerticalDrilling', 'JackUpVerticalDrilling', 0, 0, 3, 0),
(33300008, 'JackUpVerticalCompletion', 'JackUpVerticalCompletion', 0, 0, 3, 0),
(33300009, 'JackUpDeviatedDrilling', 'JackUpDeviatedDrilling', 0, 0, 3, 0),
(33300010, 'JackUpDeviatedCompletion', 'JackUpDeviatedCompletion', 0, 0, 3, 0),
(33300011, 'SemiSubVerticalDrilling', 'SemiSubVerticalDrilling', 0, 0, 3, 0),
(33300012, 'SemiSubVerticalCompletion', 'SemiSubVerticalCompletion', 0, 0, 3, 0),
(33300013, 'SemiSubDeviatedDrilling', 'SemiSubDeviatedDrilling', 0, 0, 3, 0),
(33300014, 'SemiSubDeviatedCompletion', 'SemiSubDeviatedCompletion', 0, 0, 3, 0),
(33300015, 'PlatformLearning', 'PlatformLearning', 0, 0, 3, 0),
(33300016, 'SemiSubJackUpLearning', 'SemiSubJackUpLearning', 0, 0, 3, 0);
CREATE TABLE tblDrillingCurves (LookUpRowID INT, [Point] DOUBLE, [Exploration] DOUBLE, [PlatformVerticalDrilling] DOUBLE, [PlatformVerticalCompletion] DOUBLE, [PlatformDeviatedDrilling] DOUBLE, [PlatformDeviatedCompletion] DOUBLE, [JackUpVerticalDrilling] DOUBLE, [JackUpVerticalCompletion] DOUBLE, [JackUpDeviatedDrilling] DOUBLE, [JackUpDeviatedCompletion] DOUBLE, [SemiSubVerticalDrilling] DOUBLE, [SemiSubVerticalCompletion] DOUBLE, [SemiSubDeviatedDrilling] DOUBLE, [SemiSubDeviatedCompletion] DOUBLE, [PlatformLearning] DOUBLE, [SemiSubJackUpLearning] DOUBLE);
INSERT INTO tblDrillingCurves VALUES
(1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1),
(2, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1);
CREATE TABLE tblIFConstructionCampSizeMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblIFConstructionCampSizeMeta VALUES
(26102001, 'IF_CCamp_Manhours', 'IF_CCamp_Manhours', 27000, 12020, 3, 0),
(26102002, 'IF_CCamp_Months', 'IF_CCamp_Months', 22000, 6050, 3, 0);
CREATE TABLE tblIFConstructionCampSize (LookUpRowID INT, [IF_CCamp_Manhours] DOUBLE, [IF_CCamp_Months] DOUBLE);
INSERT INTO tblIFConstructionCampSize VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblMeteringWeightsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblMeteringWeightsMeta VALUES
(132001, 'MMSCFDField', 'MMSCFDField', 37000, 20130, 3, 0),
(132002, 'WeightTeField', 'WeightTeField', 13000, 4010, 3, 0),
(132003, 'AreaM2Field', 'AreaM2Field', 6000, 2000, 3, 0);
CREATE TABLE tblMeteringWeights (LookUpRowID INT, [MMSCFDField] DOUBLE, [WeightTeField] DOUBLE, [AreaM2Field] DOUBLE);
INSERT INTO tblMeteringWeights VALUES
(1, 0, 1, 1),
(2, 1000000, 1, 1);
CREATE TABLE tblPFManifoldMassBLCMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblPFManifoldMassBLCMeta VALUES
(23101131, 'PFConDCSOilFlow_23101131', 'PFConDCSOilFlow_23101131', 0, 0, 3, 0),
(23101161, 'PFConDCSGasFlow_23101161', 'PFConDCSGasFlow_23101161', 0, 0, 3, 0),
(23101191, 'PFConDCSMass_23101191', 'PFConDCSMass_23101191', 13000, 4000, 3, 0),
(23101231, 'PFConDCSOilFlow_23101231', 'PFConDCSOilFlow_23101231', 0, 0, 3, 0),
(23101261, 'PFConDCSGasFlow_23101261', 'PFConDCSGasFlow_23101261', 0, 0, 3, 0),
(23101291, 'PFConDCSMass_23101291', 'PFConDCSMass_23101291', 13000, 4000, 3, 0),
(23101331, 'PFConCCSOilFlow_23101331', 'PFConCCSOilFlow_23101331', 0, 0, 3, 0),
(23101361, 'PFConCCSGasFlow_23101361', 'PFConCCSGasFlow_23101361', 0, 0, 3, 0),
(23101391, 'PFConCCSMass_23101391', 'PFConCCSMass_23101391', 13000, 4000, 3, 0),
(23101431, 'PFConCCSOilFlow_23101431', 'PFConCCSOilFlow_23101431', 0, 0, 3, 0),
(23101461, 'PFConCCSGasFlow_23101461', 'PFConCCSGasFlow_23101461', 0, 0, 3, 0),
(23101491, 'PFConCCSMass_23101491', 'PFConCCSMass_23101491', 13000, 4000, 3, 0),
(23101531, 'PFConBLCOilFlow_23101531', 'PFConBLCOilFlow_23101531', 0, 0, 3, 0),
(23101561, 'PFConBLCGasFlow_23101561', 'PFConBLCGasFlow_23101561', 0, 0, 3, 0),
(23101591, 'PFConBLCMass_23101591', 'PFConBLCMass_23101591', 13000, 4000, 3, 0),
(23101631, 'PFConBLCOilFlow_23101631', 'PFConBLCOilFlow_23101631', 0, 0, 3, 0),
(23101661, 'PFConBLCGasFlow_23101661', 'PFConBLCGasFlow_23101661', 0, 0, 3, 0),
(23101691, 'PFConBLCMass_23101691', 'PFConBLCMass_23101691', 13000, 4000, 3, 0);
CREATE TABLE tblPFManifoldMassBLC (LookUpRowID INT, [PFConDCSOilFlow_23101131] DOUBLE, [PFConDCSGasFlow_23101161] DOUBLE, [PFConDCSMass_23101191] DOUBLE, [PFConDCSOilFlow_23101231] DOUBLE, [PFConDCSGasFlow_23101261] DOUBLE, [PFConDCSMass_23101291] DOUBLE, [PFConCCSOilFlow_23101331] DOUBLE, [PFConCCSGasFlow_23101361] DOUBLE, [PFConCCSMass_23101391] DOUBLE, [PFConCCSOilFlow_23101431] DOUBLE, [PFConCCSGasFlow_23101461] DOUBLE, [PFConCCSMass_23101491] DOUBLE, [PFConBLCOilFlow_23101531] DOUBLE, [PFConBLCGasFlow_23101561] DOUBLE, [PFConBLCMass_23101591] DOUBLE, [PFConBLCOilFlow_23101631] DOUBLE, [PFConBLCGasFlow_23101661] DOUBLE, [PFConBLCMass_23101691] DOUBLE);
INSERT INTO tblPFManifoldMassBLC VALUES
(1, 0, 0, 1, 0, 0, 1, 0, 0, 1, 0, 0, 1, 0, 0, 1, 0, 0, 1),
(2, 1000000, 1000000, 1, 1000000, 1000000, 1, 1000000, 1000000, 1, 1000000, 1000000, 1, 1000000, 1000000, 1, 1000000, 1000000, 1);
CREATE TABLE tblPLOnStationSafetyMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblPLOnStationSafetyMeta VALUES
(102149, 'AddWorstCasePerKm2', 'AddWorstCasePerKm2', 6000, 2000, 3, 0),
(102150, 'MultiplierUpperLimit_m2', 'MultiplierUpperLimit_m2', 6000, 2000, 3, 0),
(658730, 'AreaFrom_m2', 'AreaFrom_m2', 6000, 2000, 3, 0),
(659030, 'Power_kW', 'Power_kW', 15000, 7010, 3, 0);
CREATE TABLE tblPLOnStationSafety (LookUpRowID INT, [AddWorstCasePerKm2] DOUBLE, [MultiplierUpperLimit_m2] DOUBLE, [AreaFrom_m2] DOUBLE, [Power_kW] DOUBLE);
INSERT INTO tblPLOnStationSafety VALUES
(1, 1, 0, 0, 1),
(2, 1, 1000000, 1000000, 1);
CREATE TABLE tblPRDepuraterAreaMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblPRDepuraterAreaMeta VALUES
(621150, 'Mbpd', 'Mbpd', 35000, 17160, 3, 0),
(621151, 'AreaSqM', 'AreaSqM', 6000, 2000, 3, 0);
CREATE TABLE tblPRDepuraterArea (LookUpRowID INT, [Mbpd] DOUBLE, [AreaSqM] DOUBLE);
INSERT INTO tblPRDepuraterArea VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblPRDepuraterPowerMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblPRDepuraterPowerMeta VALUES
(621160, 'Mbpd', 'Mbpd', 35000, 17160, 3, 0),
(621161, 'PowerKw', 'PowerKw', 15000, 7010, 3, 0);
CREATE TABLE tblPRDepuraterPower (LookUpRowID INT, [Mbpd] DOUBLE, [PowerKw] DOUBLE);
INSERT INTO tblPRDepuraterPower VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblPRDepuraterWeightMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblPRDepuraterWeightMeta VALUES
(621140, 'Mbpd', 'Mbpd', 35000, 17160, 3, 0),
(621141, 'WeightTe', 'WeightTe', 13000, 4010, 3, 0);
CREATE TABLE tblPRDepuraterWeight (LookUpRowID INT, [Mbpd] DOUBLE, [WeightTe] DOUBLE);
INSERT INTO tblPRDepuraterWeight VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblPRFlashDrumAreaMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblPRFlashDrumAreaMeta VALUES
(621110, 'Mbpd', 'Mbpd', 35000, 17160, 3, 0),
(621111, 'AreaSqM', 'AreaSqM', 6000, 2000, 3, 0);
CREATE TABLE tblPRFlashDrumArea (LookUpRowID INT, [Mbpd] DOUBLE, [AreaSqM] DOUBLE);
INSERT INTO tblPRFlashDrumArea VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblPRFlashDrumWeightMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblPRFlashDrumWeightMeta VALUES
(621100, 'Mbpd', 'Mbpd', 35000, 17160, 3, 0),
(621101, 'WeightTe', 'WeightTe', 13000, 4010, 3, 0);
CREATE TABLE tblPRFlashDrumWeight (LookUpRowID INT, [Mbpd] DOUBLE, [WeightTe] DOUBLE);
INSERT INTO tblPRFlashDrumWeight VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblPRTPSAreaMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblPRTPSAreaMeta VALUES
(621130, 'Mbpd', 'Mbpd', 35000, 17160, 3, 0),
(621131, 'AreaSqM', 'AreaSqM', 6000, 2000, 3, 0);
CREATE TABLE tblPRTPSArea (LookUpRowID INT, [Mbpd] DOUBLE, [AreaSqM] DOUBLE);
INSERT INTO tblPRTPSArea VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblPRTPSWeightMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblPRTPSWeightMeta VALUES
(621120, 'Mbpd', 'Mbpd', 35000, 17160, 3, 0),
(621121, 'WeightTe', 'WeightTe', 13000, 4010, 3, 0);
CREATE TABLE tblPRTPSWeight (LookUpRowID INT, [Mbpd] DOUBLE, [WeightTe] DOUBLE);
INSERT INTO tblPRTPSWeight VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblRtfInCompositionMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblRtfInCompositionMeta VALUES
(100996, 'WobbeNumber', 'WobbeNumber', 0, 0, 3, 0),
(30100761, 'CompositionC1Percent', 'CompositionC1Percent', 0, 0, 3, 0),
(30100791, 'CompositionC2Percent', 'CompositionC2Percent', 0, 0, 3, 0),
(30100821, 'CompositionC3Percent', 'CompositionC3Percent', 0, 0, 3, 0),
(30100851, 'CompositionC4Percent', 'CompositionC4Percent', 0, 0, 3, 0);
CREATE TABLE tblRtfInComposition (LookUpRowID INT, [WobbeNumber] DOUBLE, [CompositionC1Percent] DOUBLE, [CompositionC2Percent] DOUBLE, [CompositionC3Percent] DOUBLE, [CompositionC4Percent] DOUBLE);
INSERT INTO tblRtfInComposition VALUES
(1, 0, 1, 1, 1, 1),
(2, 1000000, 1, 1, 1, 1);
CREATE TABLE tblRtfLoadingUnloadingArmsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblRtfLoadingUnloadingArmsMeta VALUES
(100883, 'Dia', 'Dia', 1000, 1070, 3, 0),
(100884, 'TonsPerUnloadingLoadingArm', 'TonsPerUnloadingLoadingArm', 13000, 4010, 3, 0),
(100885, 'TonsPerUnloadingVapourReturnArm', 'TonsPerUnloadingVapourReturnArm', 13000, 4010, 3, 0);
CREATE TABLE tblRtfLoadingUnloadingArms (LookUpRowID INT, [Dia] DOUBLE, [TonsPerUnloadingLoadingArm] DOUBLE, [TonsPerUnloadingVapourReturnArm] DOUBLE);
INSERT INTO tblRtfLoadingUnloadingArms VALUES
(1, 0, 1, 1),
(2, 1000000, 1, 1);
CREATE TABLE tblRtfOnAirSeparationUnitSizeMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblRtfOnAirSeparationUnitSizeMeta VALUES
(102156, 'Width_ft', 'Width_ft', 0, 0, 3, 0),
(30103434, 'RtfOnAirSeparationUnitSizeMaximumMMscfd', 'RtfOnAirSeparationUnitSizeMaximumMMscfd', 0, 0, 3, 0),
(30103464, 'Weight_lb', 'Weight_lb', 0, 0, 3, 0),
(30103494, 'RtfOn_AirSepUnitArea', 'RtfOn_AirSepUnitArea', 0, 0, 3, 0),
(30103524, 'RtfOn_AirSepUnitPower', 'RtfOn_AirSepUnitPower', 0, 0, 3, 0);
CREATE TABLE tblRtfOnAirSeparationUnitSize (LookUpRowID INT, [Width_ft] DOUBLE, [RtfOnAirSeparationUnitSizeMaximumMMscfd] DOUBLE, [Weight_lb] DOUBLE, [RtfOn_AirSepUnitArea] DOUBLE, [RtfOn_AirSepUnitPower] DOUBLE);
INSERT INTO tblRtfOnAirSeparationUnitSize VALUES
(1, 1, 0, 1, 1, 1),
(2, 1, 1000000, 1, 1, 1);
CREATE TABLE tblRtfOnMassBLCMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblRtfOnMassBLCMeta VALUES
(100975, 'IndependentVariableName', 'IndependentVariableName', 99000, 67080, 3, 0),
(100976, 'DependentVariableUnit', 'DependentVariableUnit', 13000, 4010, 3, 0);
CREATE TABLE tblRtfOnMassBLC (LookUpRowID INT, [IndependentVariableName] DOUBLE, [DependentVariableUnit] DOUBLE);
INSERT INTO tblRtfOnMassBLC VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblRtfOnMassCCSMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblRtfOnMassCCSMeta VALUES
(100973, 'IndependentVariableName', 'IndependentVariableName', 99000, 67080, 3, 0),
(100974, 'DependentVariableUnit', 'DependentVariableUnit', 13000, 4010, 3, 0);
CREATE TABLE tblRtfOnMassCCS (LookUpRowID INT, [IndependentVariableName] DOUBLE, [DependentVariableUnit] DOUBLE);
INSERT INTO tblRtfOnMassCCS VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblRtfOnMassDCSMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblRtfOnMassDCSMeta VALUES
(100971, 'IndependentVariableName', 'IndependentVariableName', 99000, 67080, 3, 0),
(100972, 'DependentVariableUnit', 'DependentVariableUnit', 13000, 4010, 3, 0);
CREATE TABLE tblRtfOnMassDCS (LookUpRowID INT, [IndependentVariableName] DOUBLE, [DependentVariableUnit] DOUBLE);
INSERT INTO tblRtfOnMassDCS VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblRtfOnMeteringMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblRtfOnMeteringMeta VALUES
(100873, 'MeteringRate', 'MeteringRate', 99000, 67007, 3, 0),
(100874, 'Weight', 'Weight', 13000, 4010, 3, 0),
(100875, 'Area', 'Area', 13000, 4010, 3, 0);
CREATE TABLE tblRtfOnMetering (LookUpRowID INT, [MeteringRate] DOUBLE, [Weight] DOUBLE, [Area] DOUBLE);
INSERT INTO tblRtfOnMetering VALUES
(1, 0, 1, 1),
(2, 1000000, 1, 1);
CREATE TABLE tblRtfOnSafetyMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblRtfOnSafetyMeta VALUES
(100822, 'Slope1', 'Slope1', 9000, 16000, 3, 0),
(100823, 'MaximumWtKg', 'MaximumWtKg', 13000, 4010, 3, 0),
(100824, 'MaximumWtKg2', 'MaximumWtKg2', 6000, 2000, 3, 0),
(100825, 'MaximumWtKg5', 'MaximumWtKg5', 15000, 7010, 3, 0);
CREATE TABLE tblRtfOnSafety (LookUpRowID INT, [Slope1] DOUBLE, [MaximumWtKg] DOUBLE, [MaximumWtKg2] DOUBLE, [MaximumWtKg5] DOUBLE);
INSERT INTO tblRtfOnSafety VALUES
(1, 0, 1, 1, 1),
(2, 1000000, 1, 1, 1);
CREATE TABLE tblRtfOnUtilFGMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblRtfOnUtilFGMeta VALUES
(100869, 'FieldMMscfdFuelGasUse', 'FieldMMscfdFuelGasUse', 37000, 20130, 3, 0),
(100870, 'FieldTeFuelGasUtils', 'FieldTeFuelGasUtils', 13000, 4010, 3, 0),
(100871, 'Slope1', 'Slope1', 37000, 20130, 3, 0),
(100872, 'Intercept2', 'Intercept2', 13000, 4010, 3, 0);
CREATE TABLE tblRtfOnUtilFG (LookUpRowID INT, [FieldMMscfdFuelGasUse] DOUBLE, [FieldTeFuelGasUtils] DOUBLE, [Slope1] DOUBLE, [Intercept2] DOUBLE);
INSERT INTO tblRtfOnUtilFG VALUES
(1, 0, 1, 0, 1),
(2, 1000000, 1, 1000000, 1);
CREATE TABLE tblRtfOnUtilHMMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblRtfOnUtilHMMeta VALUES
(100865, 'FieldHeatingMedium', 'FieldHeatingMedium', 15000, 7020, 3, 0),
(100866, 'FieldTeHMUtils', 'FieldTeHMUtils', 13000, 4010, 3, 0),
(100867, 'Slope1', 'Slope1', 51000, 31020, 3, 0),
(100868, 'Intercept2', 'Intercept2', 13000, 4010, 3, 0);
CREATE TABLE tblRtfOnUtilHM (LookUpRowID INT, [FieldHeatingMedium] DOUBLE, [FieldTeHMUtils] DOUBLE, [Slope1] DOUBLE, [Intercept2] DOUBLE);
INSERT INTO tblRtfOnUtilHM VALUES
(1, 0, 1, 0, 1),
(2, 1000000, 1, 1000000, 1);
CREATE TABLE tblSemiNewDesignProjManMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblSemiNewDesignProjManMeta VALUES
(100815, 'topsidesWeightColumn', 'topsidesWeightColumn', 13000, 4010, 3, 0),
(100817, 'projManTimeColumn', 'projManTimeColumn', 0, 0, 3, 0);
CREATE TABLE tblSemiNewDesignProjMan (LookUpRowID INT, [topsidesWeightColumn] DOUBLE, [projManTimeColumn] DOUBLE);
INSERT INTO tblSemiNewDesignProjMan VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblShoreApproachBeachVesselDurationMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblShoreApproachBeachVesselDurationMeta VALUES
(100703, 'Nominal_in', 'Nominal_in', 1000, 1070, 3, 0),
(100704, 'Dredge', 'Dredge', 22000, 6030, 3, 0),
(100705, 'Barge', 'Barge', 22000, 6030, 3, 0),
(100706, 'HandlingRockInstallation', 'HandlingRockInstallation', 22000, 6030, 3, 0),
(100707, 'LayVessel', 'LayVessel', 22000, 6030, 3, 0),
(100708, 'ShoreApproachWSV_DisApproachBGVDur_SV_t', 'ShoreApproachWSV_DisApproachBGVDur_SV_t', 22000, 6030, 3, 0),
(100709, 'SurveyOrTrenchVessel', 'SurveyOrTrenchVessel', 22000, 6030, 3, 0),
(100710, 'Trench', 'Trench', 22000, 6030, 3, 0),
(100711, 'HandlingMediumAHTS', 'HandlingMediumAHTS', 22000, 6030, 3, 0),
(100712, 'Inch', 'Inch', 22000, 6030, 3, 0);
CREATE TABLE tblShoreApproachBeachVesselDuration (LookUpRowID INT, [Nominal_in] DOUBLE, [Dredge] DOUBLE, [Barge] DOUBLE, [HandlingRockInstallation] DOUBLE, [LayVessel] DOUBLE, [ShoreApproachWSV_DisApproachBGVDur_SV_t] DOUBLE, [SurveyOrTrenchVessel] DOUBLE, [Trench] DOUBLE, [HandlingMediumAHTS] DOUBLE, [Inch] DOUBLE);
INSERT INTO tblShoreApproachBeachVesselDuration VALUES
(1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 0),
(2, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1000000);
CREATE TABLE tblShoreApproachCliffVesselDurationMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblShoreApproachCliffVesselDurationMeta VALUES
(100693, 'Nominal_in', 'Nominal_in', 1000, 1070, 3, 0),
(100694, 'Dredge', 'Dredge', 22000, 6030, 3, 0),
(100695, 'Barge', 'Barge', 22000, 6030, 3, 0),
(100696, 'HandlingRockInstallation', 'HandlingRockInstallation', 22000, 6030, 3, 0),
(100697, 'LayVessel', 'LayVessel', 22000, 6030, 3, 0),
(100698, 'ShoreApproachWSV_DisApproachCGVDur_SV_t', 'ShoreApproachWSV_DisApproachCGVDur_SV_t', 22000, 6030, 3, 0),
(100699, 'SurveyOrTrenchVessel', 'SurveyOrTrenchVessel', 22000, 6030, 3, 0),
(100700, 'Trench', 'Trench', 22000, 6030, 3, 0),
(100701, 'HandlingMediumAHTS', 'HandlingMediumAHTS', 22000, 6030, 3, 0),
(100702, 'Inch', 'Inch', 22000, 6030, 3, 0);
CREATE TABLE tblShoreApproachCliffVesselDuration (LookUpRowID INT, [Nominal_in] DOUBLE, [Dredge] DOUBLE, [Barge] DOUBLE, [HandlingRockInstallation] DOUBLE, [LayVessel] DOUBLE, [ShoreApproachWSV_DisApproachCGVDur_SV_t] DOUBLE, [SurveyOrTrenchVessel] DOUBLE, [Trench] DOUBLE, [HandlingMediumAHTS] DOUBLE, [Inch] DOUBLE);
INSERT INTO tblShoreApproachCliffVesselDuration VALUES
(1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 0),
(2, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1000000);
CREATE TABLE tblShoreApproachFjordVesselDurationMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblShoreApproachFjordVesselDurationMeta VALUES
(100683, 'Nominal_in', 'Nominal_in', 1000, 1070, 3, 0),
(100684, 'Dredge', 'Dredge', 22000, 6030, 3, 0),
(100685, 'Barge', 'Barge', 22000, 6030, 3, 0),
(100686, 'HandlingRockInstallation', 'HandlingRockInstallation', 22000, 6030, 3, 0),
(100687, 'LayVessel', 'LayVessel', 22000, 6030, 3, 0),
(100688, 'ShoreApproachWSV_DisApproachFGVDur_SV_t', 'ShoreApproachWSV_DisApproachFGVDur_SV_t', 22000, 6030, 3, 0),
(100689, 'SurveyOrTrenchVessel', 'SurveyOrTrenchVessel', 22000, 6030, 3, 0),
(100690, 'Trench', 'Trench', 22000, 6030, 3, 0),
(100691, 'HandlingMediumAHTS', 'HandlingMediumAHTS', 22000, 6030, 3, 0),
(100692, 'Inch', 'Inch', 22000, 6030, 3, 0);
CREATE TABLE tblShoreApproachFjordVesselDuration (LookUpRowID INT, [Nominal_in] DOUBLE, [Dredge] DOUBLE, [Barge] DOUBLE, [HandlingRockInstallation] DOUBLE, [LayVessel] DOUBLE, [ShoreApproachWSV_DisApproachFGVDur_SV_t] DOUBLE, [SurveyOrTrenchVessel] DOUBLE, [Trench] DOUBLE, [HandlingMediumAHTS] DOUBLE, [Inch] DOUBLE);
INSERT INTO tblShoreApproachFjordVesselDuration VALUES
(1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 0),
(2, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1000000);
CREATE TABLE tblTFMassBLCMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblTFMassBLCMeta VALUES
(100965, 'Interval_m3h', 'Interval_m3h', 35000, 17020, 3, 0),
(100966, 'SkidWeight_te', 'SkidWeight_te', 13000, 4010, 3, 0);
CREATE TABLE tblTFMassBLC (LookUpRowID INT, [Interval_m3h] DOUBLE, [SkidWeight_te] DOUBLE);
INSERT INTO tblTFMassBLC VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblTFMassCCSMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblTFMassCCSMeta VALUES
(100963, 'Interval_m3h', 'Interval_m3h', 35000, 17020, 3, 0),
(100964, 'SkidWeight_te', 'SkidWeight_te', 13000, 4010, 3, 0);
CREATE TABLE tblTFMassCCS (LookUpRowID INT, [Interval_m3h] DOUBLE, [SkidWeight_te] DOUBLE);
INSERT INTO tblTFMassCCS VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblTFMassDCSMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblTFMassDCSMeta VALUES
(100961, 'Interval_m3h', 'Interval_m3h', 35000, 17020, 3, 0),
(100962, 'SkidWeight_te', 'SkidWeight_te', 13000, 4010, 3, 0);
CREATE TABLE tblTFMassDCS (LookUpRowID INT, [Interval_m3h] DOUBLE, [SkidWeight_te] DOUBLE);
INSERT INTO tblTFMassDCS VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblTXABHazVolBlastWallMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblTXABHazVolBlastWallMeta VALUES
(100959, 'PRES', 'PRES', 18000, 9060, 3, 0),
(100960, 'VOL', 'VOL', 38000, 21000, 3, 0);
CREATE TABLE tblTXABHazVolBlastWall (LookUpRowID INT, [PRES] DOUBLE, [VOL] DOUBLE);
INSERT INTO tblTXABHazVolBlastWall VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblTXABHazVolConCommsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblTXABHazVolConCommsMeta VALUES
(100957, 'PRES', 'PRES', 18000, 9060, 3, 0),
(100958, 'VOL', 'VOL', 38000, 21000, 3, 0);
CREATE TABLE tblTXABHazVolConComms (LookUpRowID INT, [PRES] DOUBLE, [VOL] DOUBLE);
INSERT INTO tblTXABHazVolConComms VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblTXABHazVolDrillingMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblTXABHazVolDrillingMeta VALUES
(100955, 'PRES', 'PRES', 18000, 9060, 3, 0),
(100956, 'VOL', 'VOL', 38000, 21000, 3, 0);
CREATE TABLE tblTXABHazVolDrilling (LookUpRowID INT, [PRES] DOUBLE, [VOL] DOUBLE);
INSERT INTO tblTXABHazVolDrilling VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblTXABHazVolElectricalBuildingsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblTXABHazVolElectricalBuildingsMeta VALUES
(100953, 'PRES', 'PRES', 18000, 9060, 3, 0),
(100954, 'VOL', 'VOL', 38000, 21000, 3, 0);
CREATE TABLE tblTXABHazVolElectricalBuildings (LookUpRowID INT, [PRES] DOUBLE, [VOL] DOUBLE);
INSERT INTO tblTXABHazVolElectricalBuildings VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblTXABHazVolFacilitiesForSubseaMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblTXABHazVolFacilitiesForSubseaMeta VALUES
(100951, 'PRES', 'PRES', 18000, 9060, 3, 0),
(100952, 'VOL', 'VOL', 38000, 21000, 3, 0);
CREATE TABLE tblTXABHazVolFacilitiesForSubsea (LookUpRowID INT, [PRES] DOUBLE, [VOL] DOUBLE);
INSERT INTO tblTXABHazVolFacilitiesForSubsea VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblTXABHazVolFlareMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblTXABHazVolFlareMeta VALUES
(100949, 'PRES', 'PRES', 18000, 9060, 3, 0),
(100950, 'VOL', 'VOL', 38000, 21000, 3, 0);
CREATE TABLE tblTXABHazVolFlare (LookUpRowID INT, [PRES] DOUBLE, [VOL] DOUBLE);
INSERT INTO tblTXABHazVolFlare VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblTXABHazVolGasCompExpMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblTXABHazVolGasCompExpMeta VALUES
(100947, 'PRES', 'PRES', 18000, 9060, 3, 0),
(100948, 'VOL', 'VOL', 38000, 21000, 3, 0);
CREATE TABLE tblTXABHazVolGasCompExp (LookUpRowID INT, [PRES] DOUBLE, [VOL] DOUBLE);
INSERT INTO tblTXABHazVolGasCompExp VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblTXABHazVolGasCompGIGLMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblTXABHazVolGasCompGIGLMeta VALUES
(100945, 'PRES', 'PRES', 18000, 9060, 3, 0),
(100946, 'VOL', 'VOL', 38000, 21000, 3, 0);
CREATE TABLE tblTXABHazVolGasCompGIGL (LookUpRowID INT, [PRES] DOUBLE, [VOL] DOUBLE);
INSERT INTO tblTXABHazVolGasCompGIGL VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblTXABHazVolGasProMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblTXABHazVolGasProMeta VALUES
(100863, 'PRES', 'PRES', 18000, 9060, 3, 0),
(100864, 'VOL', 'VOL', 38000, 21000, 3, 0);
CREATE TABLE tblTXABHazVolGasPro (LookUpRowID INT, [PRES] DOUBLE, [VOL] DOUBLE);
INSERT INTO tblTXABHazVolGasPro VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblTXABHazVolMatElecMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblTXABHazVolMatElecMeta VALUES
(100943, 'PRES', 'PRES', 18000, 9060, 3, 0),
(100944, 'VOL', 'VOL', 38000, 21000, 3, 0);
CREATE TABLE tblTXABHazVolMatElec (LookUpRowID INT, [PRES] DOUBLE, [VOL] DOUBLE);
INSERT INTO tblTXABHazVolMatElec VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblTXABHazVolMatInstrMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblTXABHazVolMatInstrMeta VALUES
(100941, 'PRES', 'PRES', 18000, 9060, 3, 0),
(100942, 'VOL', 'VOL', 38000, 21000, 3, 0);
CREATE TABLE tblTXABHazVolMatInstr (LookUpRowID INT, [PRES] DOUBLE, [VOL] DOUBLE);
INSERT INTO tblTXABHazVolMatInstr VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblTXABHazVolMatOthersMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblTXABHazVolMatOthersMeta VALUES
(100939, 'PRES', 'PRES', 18000, 9060, 3, 0),
(100940, 'VOL', 'VOL', 38000, 21000, 3, 0);
CREATE TABLE tblTXABHazVolMatOthers (LookUpRowID INT, [PRES] DOUBLE, [VOL] DOUBLE);
INSERT INTO tblTXABHazVolMatOthers VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblTXABHazVolMatPipeMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblTXABHazVolMatPipeMeta VALUES
(100937, 'PRES', 'PRES', 18000, 9060, 3, 0),
(100938, 'VOL', 'VOL', 38000, 21000, 3, 0);
CREATE TABLE tblTXABHazVolMatPipe (LookUpRowID INT, [PRES] DOUBLE, [VOL] DOUBLE);
INSERT INTO tblTXABHazVolMatPipe VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblTXABHazVolMatSteelMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblTXABHazVolMatSteelMeta VALUES
(100935, 'PRES', 'PRES', 18000, 9060, 3, 0),
(100936, 'VOL', 'VOL', 38000, 21000, 3, 0);
CREATE TABLE tblTXABHazVolMatSteel (LookUpRowID INT, [PRES] DOUBLE, [VOL] DOUBLE);
INSERT INTO tblTXABHazVolMatSteel VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblTXABHazVolOilExpMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblTXABHazVolOilExpMeta VALUES
(100933, 'PRES', 'PRES', 18000, 9060, 3, 0),
(100934, 'VOL', 'VOL', 38000, 21000, 3, 0);
CREATE TABLE tblTXABHazVolOilExp (LookUpRowID INT, [PRES] DOUBLE, [VOL] DOUBLE);
INSERT INTO tblTXABHazVolOilExp VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblTXABHazVolOilProMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblTXABHazVolOilProMeta VALUES
(100931, 'PRES', 'PRES', 18000, 9060, 3, 0),
(100932, 'VOL', 'VOL', 38000, 21000, 3, 0);
CREATE TABLE tblTXABHazVolOilPro (LookUpRowID INT, [PRES] DOUBLE, [VOL] DOUBLE);
INSERT INTO tblTXABHazVolOilPro VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblTXABHazVolPowerMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblTXABHazVolPowerMeta VALUES
(100929, 'PRES', 'PRES', 18000, 9060, 3, 0),
(100930, 'VOL', 'VOL', 38000, 21000, 3, 0);
CREATE TABLE tblTXABHazVolPower (LookUpRowID INT, [PRES] DOUBLE, [VOL] DOUBLE);
INSERT INTO tblTXABHazVolPower VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblTXABHazVolQuartersMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblTXABHazVolQuartersMeta VALUES
(100927, 'PRES', 'PRES', 18000, 9060, 3, 0),
(100928, 'VOL', 'VOL', 38000, 21000, 3, 0);
CREATE TABLE tblTXABHazVolQuarters (LookUpRowID INT, [PRES] DOUBLE, [VOL] DOUBLE);
INSERT INTO tblTXABHazVolQuarters VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblTXABHazVolUtilsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblTXABHazVolUtilsMeta VALUES
(100925, 'PRES', 'PRES', 18000, 9060, 3, 0),
(100926, 'VOL', 'VOL', 38000, 21000, 3, 0);
CREATE TABLE tblTXABHazVolUtils (LookUpRowID INT, [PRES] DOUBLE, [VOL] DOUBLE);
INSERT INTO tblTXABHazVolUtils VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblTXABHazVolWaterInjMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblTXABHazVolWaterInjMeta VALUES
(100923, 'PRES', 'PRES', 18000, 9060, 3, 0),
(100924, 'VOL', 'VOL', 38000, 21000, 3, 0);
CREATE TABLE tblTXABHazVolWaterInj (LookUpRowID INT, [PRES] DOUBLE, [VOL] DOUBLE);
INSERT INTO tblTXABHazVolWaterInj VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblTXABHazVolWellheadMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblTXABHazVolWellheadMeta VALUES
(100921, 'PRES', 'PRES', 18000, 9060, 3, 0),
(100922, 'VOL', 'VOL', 38000, 21000, 3, 0);
CREATE TABLE tblTXABHazVolWellhead (LookUpRowID INT, [PRES] DOUBLE, [VOL] DOUBLE);
INSERT INTO tblTXABHazVolWellhead VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblTXDesignMgmtMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblTXDesignMgmtMeta VALUES
(100677, 'eDesignMgmtDesignDryWeightTE', 'eDesignMgmtDesignDryWeightTE', 13000, 4010, 3, 0),
(100678, 'eDesignMgmtDesignDesignMhrsTE', 'eDesignMgmtDesignDesignMhrsTE', 31000, 13020, 3, 0),
(100679, 'eDesignMgmtDesignDesignMhrsPean', 'eDesignMgmtDesignDesignMhrsPean', 31000, 13020, 3, 0),
(100680, 'eDesignMgmtDesignDesignMhrsQuarters', 'eDesignMgmtDesignDesignMhrsQuarters', 31000, 13020, 3, 0),
(100681, 'eDesignMgmtDesignDesignMhrsDrilling', 'eDesignMgmtDesignDesignMhrsDrilling', 31000, 13020, 3, 0),
(100682, 'eDesignMgmtDesignProjMgmtRatio', 'eDesignMgmtDesignProjMgmtRatio', 0, 0, 3, 0);
CREATE TABLE tblTXDesignMgmt (LookUpRowID INT, [eDesignMgmtDesignDryWeightTE] DOUBLE, [eDesignMgmtDesignDesignMhrsTE] DOUBLE, [eDesignMgmtDesignDesignMhrsPean] DOUBLE, [eDesignMgmtDesignDesignMhrsQuarters] DOUBLE, [eDesignMgmtDesignDesignMhrsDrilling] DOUBLE, [eDesignMgmtDesignProjMgmtRatio] DOUBLE);
INSERT INTO tblTXDesignMgmt VALUES
(1, 0, 1, 1, 1, 1, 1),
(2, 1000000, 1, 1, 1, 1, 1);
CREATE TABLE tblTXDesignMgmtCompactMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblTXDesignMgmtCompactMeta VALUES
(100773, 'eDesignMgmtDetailedFEED_Compact_DryWeight_TE', 'eDesignMgmtDetailedFEED_Compact_DryWeight_TE', 13000, 4010, 3, 0),
(100774, 'eDesignMgmtDetailedFEED_Compact_DesignMhrsTE', 'eDesignMgmtDetailedFEED_Compact_DesignMhrsTE', 31000, 13020, 3, 0),
(100775, 'eDesignMgmtDetailedFEED_Compact_DesignMhrsPean', 'eDesignMgmtDetailedFEED_Compact_DesignMhrsPean', 31000, 13020, 3, 0),
(100776, 'eDesignMgmtDetailedFEED_Compact_DesignMhrsQuarters', 'eDesignMgmtDetailedFEED_Compact_DesignMhrsQuarters', 31000, 13020, 3, 0),
(100777, 'eDesignMgmtDetailedFEED_Compact_DesignMhrsRatio', 'eDesignMgmtDetailedFEED_Compact_DesignMhrsRatio', 0, 0, 3, 0);
CREATE TABLE tblTXDesignMgmtCompact (LookUpRowID INT, [eDesignMgmtDetailedFEED_Compact_DryWeight_TE] DOUBLE, [eDesignMgmtDetailedFEED_Compact_DesignMhrsTE] DOUBLE, [eDesignMgmtDetailedFEED_Compact_DesignMhrsPean] DOUBLE, [eDesignMgmtDetailedFEED_Compact_DesignMhrsQuarters] DOUBLE, [eDesignMgmtDetailedFEED_Compact_DesignMhrsRatio] DOUBLE);
INSERT INTO tblTXDesignMgmtCompact VALUES
(1, 0, 1, 1, 1, 1),
(2, 1000000, 1, 1, 1, 1);
CREATE TABLE tblTXQuarterCabinWeightsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblTXQuarterCabinWeightsMeta VALUES
(100803, '_TXQuarter_SingleCabinWeight', '_TXQuarter_SingleCabinWeight', 13000, 4010, 3, 0),
(100804, '_TXQuarter_DoubleCabinWeight', '_TXQuarter_DoubleCabinWeight', 13000, 4010, 3, 0),
(100805, '_TXQuarter_QuadCabinWeight', '_TXQuarter_QuadCabinWeight', 13000, 4010, 3, 0),
(100806, '_TXQuarter_CapacityCount', '_TXQuarter_CapacityCount', 0, 0, 3, 0);
CREATE TABLE tblTXQuarterCabinWeights (LookUpRowID INT, [_TXQuarter_SingleCabinWeight] DOUBLE, [_TXQuarter_DoubleCabinWeight] DOUBLE, [_TXQuarter_QuadCabinWeight] DOUBLE, [_TXQuarter_CapacityCount] DOUBLE);
INSERT INTO tblTXQuarterCabinWeights VALUES
(1, 1, 1, 1, 0),
(2, 1, 1, 1, 1000000);
CREATE TABLE tblTxVfdTechAirMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblTxVfdTechAirMeta VALUES
(100919, 'RATING', 'RATING', 15000, 7020, 3, 0),
(100920, 'WEIGHT', 'WEIGHT', 13000, 4010, 3, 0);
CREATE TABLE tblTxVfdTechAir (LookUpRowID INT, [RATING] DOUBLE, [WEIGHT] DOUBLE);
INSERT INTO tblTxVfdTechAir VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblTxVfdTechWaterMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblTxVfdTechWaterMeta VALUES
(100917, 'RATING', 'RATING', 15000, 7020, 3, 0),
(100918, 'WEIGHT', 'WEIGHT', 13000, 4010, 3, 0);
CREATE TABLE tblTxVfdTechWater (LookUpRowID INT, [RATING] DOUBLE, [WEIGHT] DOUBLE);
INSERT INTO tblTxVfdTechWater VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblUtilitiesChemicalInjectionMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblUtilitiesChemicalInjectionMeta VALUES
(100638, 'Chemical_System_ID', 'Chemical_System_ID', 0, 0, 3, 0),
(100639, 'Chemical_System_Name', 'Chemical_System_Name', 0, 0, 3, 0),
(100640, 'DosageRateLow_ppm', 'DosageRateLow_ppm', 103000, 71000, 3, 0),
(100641, 'DosageRateMed_ppm', 'DosageRateMed_ppm', 103000, 71000, 3, 0),
(100642, 'DosageRateHigh_ppm', 'DosageRateHigh_ppm', 103000, 71000, 3, 0),
(100643, 'ChemicalDBID', 'ChemicalDBID', 0, 0, 3, 0),
(100644, 'PumpsPerTank', 'PumpsPerTank', 0, 0, 3, 0),
(100645, 'AppliesToStream', 'AppliesToStream', 0, 0, 3, 0),
(100646, 'ChemicalUnitCostId', 'ChemicalUnitCostId', 0, 0, 3, 0);
CREATE TABLE tblUtilitiesChemicalInjection (LookUpRowID INT, [Chemical_System_ID] DOUBLE, [Chemical_System_Name] TEXT, [DosageRateLow_ppm] DOUBLE, [DosageRateMed_ppm] DOUBLE, [DosageRateHigh_ppm] DOUBLE, [ChemicalDBID] DOUBLE, [PumpsPerTank] DOUBLE, [AppliesToStream] DOUBLE, [ChemicalUnitCostId] DOUBLE);
INSERT INTO tblUtilitiesChemicalInjection VALUES
(1, 0, 'row1', 1, 1, 1, 0, 1, 1, 1),
(2, 1000000, 'row2', 1, 1, 1, 1000000, 1, 1, 1);
CREATE TABLE tblUtilitiesCoolingMediumMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblUtilitiesCoolingMediumMeta VALUES
(100859, 'PowerItem', 'PowerItem', 51000, 31020, 3, 0),
(100860, 'WeightItem', 'WeightItem', 13000, 4010, 3, 0),
(100861, 'MaxCapacity_MW', 'MaxCapacity_MW', 51000, 31020, 3, 0),
(100862, 'Weight_te', 'Weight_te', 13000, 4010, 3, 0);
CREATE TABLE tblUtilitiesCoolingMedium (LookUpRowID INT, [PowerItem] DOUBLE, [WeightItem] DOUBLE, [MaxCapacity_MW] DOUBLE, [Weight_te] DOUBLE);
INSERT INTO tblUtilitiesCoolingMedium VALUES
(1, 0, 1, 0, 1),
(2, 1000000, 1, 1000000, 1);
CREATE TABLE tblUtilitiesFlareSystemMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblUtilitiesFlareSystemMeta VALUES
(100915, 'CapacityItem', 'CapacityItem', 37000, 20130, 3, 0),
(100916, 'WeightItem', 'WeightItem', 13000, 4010, 3, 0);
CREATE TABLE tblUtilitiesFlareSystem (LookUpRowID INT, [CapacityItem] DOUBLE, [WeightItem] DOUBLE);
INSERT INTO tblUtilitiesFlareSystem VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblUtilitiesHeatingMediumMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblUtilitiesHeatingMediumMeta VALUES
(100855, 'PowerItem', 'PowerItem', 51000, 31020, 3, 0),
(100856, 'WeightItem', 'WeightItem', 13000, 4010, 3, 0),
(100857, 'MaxCapacity_MW', 'MaxCapacity_MW', 51000, 31020, 3, 0),
(100858, 'Weight_te', 'Weight_te', 13000, 4010, 3, 0);
CREATE TABLE tblUtilitiesHeatingMedium (LookUpRowID INT, [PowerItem] DOUBLE, [WeightItem] DOUBLE, [MaxCapacity_MW] DOUBLE, [Weight_te] DOUBLE);
INSERT INTO tblUtilitiesHeatingMedium VALUES
(1, 0, 1, 0, 1),
(2, 1000000, 1, 1000000, 1);
CREATE TABLE tblUtilitiesProducedWaterMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblUtilitiesProducedWaterMeta VALUES
(100913, 'CapacityItem', 'CapacityItem', 35000, 17160, 3, 0),
(100914, 'WeightItem', 'WeightItem', 13000, 4010, 3, 0);
CREATE TABLE tblUtilitiesProducedWater (LookUpRowID INT, [CapacityItem] DOUBLE, [WeightItem] DOUBLE);
INSERT INTO tblUtilitiesProducedWater VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblUtilitiesSeaWaterLiftSystemMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblUtilitiesSeaWaterLiftSystemMeta VALUES
(100852, 'CapacityItem', 'CapacityItem', 35000, 17160, 3, 0),
(100853, 'FloatingWeightItem', 'FloatingWeightItem', 13000, 4010, 3, 0),
(100854, 'FIJWeightItem', 'FIJWeightItem', 13000, 4010, 3, 0);
CREATE TABLE tblUtilitiesSeaWaterLiftSystem (LookUpRowID INT, [CapacityItem] DOUBLE, [FloatingWeightItem] DOUBLE, [FIJWeightItem] DOUBLE);
INSERT INTO tblUtilitiesSeaWaterLiftSystem VALUES
(1, 0, 1, 1),
(2, 1000000, 1, 1);
CREATE TABLE tblWEPigLaunchMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblWEPigLaunchMeta VALUES
(100849, 'Prod_Inlet_Prod_inlet_diameter', 'Prod_Inlet_Prod_inlet_diameter', 1000, 1070, 3, 0),
(100850, 'Weight', 'Weight', 13000, 4010, 3, 0),
(100851, 'Area', 'Area', 6000, 2000, 3, 0);
CREATE TABLE tblWEPigLaunch (LookUpRowID INT, [Prod_Inlet_Prod_inlet_diameter] DOUBLE, [Weight] DOUBLE, [Area] DOUBLE);
INSERT INTO tblWEPigLaunch VALUES
(1, 0, 1, 1),
(2, 1000000, 1, 1);
CREATE TABLE tblWIFineFilterWeightsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblWIFineFilterWeightsMeta VALUES
(100845, 'CAPACITY', 'CAPACITY', 35000, 17030, 3, 0),
(100846, 'WEIGHT_100846', 'WEIGHT_100846', 13000, 4010, 3, 0),
(100847, 'throughput', 'throughput', 35000, 17030, 3, 0),
(100848, 'weight_100848', 'weight_100848', 13000, 4010, 3, 0);
CREATE TABLE tblWIFineFilterWeights (LookUpRowID INT, [CAPACITY] DOUBLE, [WEIGHT_100846] DOUBLE, [throughput] DOUBLE, [weight_100848] DOUBLE);
INSERT INTO tblWIFineFilterWeights VALUES
(1, 0, 1, 0, 1),
(2, 1000000, 1, 1000000, 1);
CREATE TABLE tblWIVacuumDeaeratorWeightsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblWIVacuumDeaeratorWeightsMeta VALUES
(100841, 'CAPACITY', 'CAPACITY', 35000, 17030, 3, 0),
(100842, 'WEIGHT_100842', 'WEIGHT_100842', 13000, 4010, 3, 0),
(100843, 'throughput', 'throughput', 35000, 17030, 3, 0),
(100844, 'weight_100844', 'weight_100844', 13000, 4010, 3, 0);
CREATE TABLE tblWIVacuumDeaeratorWeights (LookUpRowID INT, [CAPACITY] DOUBLE, [WEIGHT_100842] DOUBLE, [throughput] DOUBLE, [weight_100844] DOUBLE);
INSERT INTO tblWIVacuumDeaeratorWeights VALUES
(1, 0, 1, 0, 1),
(2, 1000000, 1, 1000000, 1);
CREATE TABLE Overall (ContractingStrategyName TEXT, CreatedTime DATETIME, CreatedBy TEXT, LastModified DATETIME, LastModifiedBy TEXT, [GUID] TEXT, VersionMajor SMALLINT, VersionMinor SMALLINT, VersionRevision SMALLINT, IsTemplate BIT);
INSERT INTO Overall VALUES ('North Sea', '2024-01-01 00:00:00', 'Questor', '2024-01-01 00:00:00', 'Questor', '{00000000-0000-0000-0000-000000000002}', 8, 0, 0, -1);
