-- TechGlobal.sql: global technical database, in plain SQL text,
-- written by make_sql.py from the program's callers (each data item and table it looks up
-- has a row with a plain value). The OleDb stand-in (stubs/OleDb) builds the SQLite database from
-- this text the first time the program opens the file.

CREATE TABLE TechnicalData (DataID INT PRIMARY KEY, enumName TEXT, DataValue DOUBLE, UnitTypeID INT, UnitID INT, DataPointer TEXT, IsCurrency BIT);
INSERT INTO TechnicalData VALUES
(14, 'AcidicByCO2', 1, 68000, 46000, NULL, 0),
(16, 'AerogelThermalConductivities', 1, 54000, 34010, NULL, 0),
(19, 'AmbientReferenceTemperature', 1, 17000, 8010, NULL, 0),
(20, 'ArmFlowRateMax', 1, 0, 0, NULL, 0),
(24, 'AverageSeabedTemperature', 1, 17000, 8010, NULL, 0),
(25, 'Aviation_RatioPersons_UAvFueR', 1, 13000, 4010, NULL, 0),
(101, 'BULK_TerminalStoragePressurisedElectrical', 1, 0, 0, NULL, 0),
(109, 'BULK_TerminalUtilities_ChemicalInjectionAndStorage_Piping', 1, 0, 0, NULL, 0),
(110, 'BULK_TerminalUtilities_ChemicalInjectionAndStorage_Steelworks', 1, 73000, 50000, NULL, 0),
(175, 'BulletVesselVapourSpace', 1, 0, 0, NULL, 0),
(185, 'COMPRESSOR_HP_CUTOFF', 1, 0, 0, NULL, 0),
(186, 'COMPS_PER_TRAIN', 1, 0, 0, NULL, 0),
(189, 'CardUserDefineCertificationCostPercent', 1, 0, 0, NULL, 0),
(190, 'CardUserDefineCertificationCostPercent_DefaultTypes', 1, 0, 0, NULL, 0),
(192, 'CardUserDefineEquipmentCostFreightPercent', 1, 0, 0, NULL, 0),
(193, 'CardUserDefineEquipmentCostFreightPercent_DefaultTypes', 1, 0, 0, NULL, 0),
(194, 'CardUserDefineInsuranceCostPercent', 1, 0, 0, NULL, 0),
(195, 'CardUserDefineInsuranceCostPercent_DefaultTypes', 1, 0, 0, NULL, 0),
(196, 'CardUserDefineMaterialCostFreightPercent', 1, 0, 0, NULL, 0),
(197, 'CardUserDefineMaterialCostFreightPercent_DefaultTypes', 1, 0, 0, NULL, 0),
(205, 'ChemicalDosageTopsideOther', NULL, 38000, 21000, 'tblUtilitiesChemicalInjection', 0),
(208, 'ChemicalInjection_Percent', 1, 0, 0, NULL, 0),
(209, 'ChemicalInjection_StorageTables', NULL, 0, 0, 'TabTFSafety', 0),
(214, 'ClosedDrains_AtmosphericStoragePercent', 1, 0, 0, NULL, 0),
(215, 'ClosedDrains_EmergencyPowerPercentTables', 1, 0, 0, NULL, 0),
(216, 'ClosedDrains_GasolineExportPumpingPercent', 1, 0, 0, NULL, 0),
(217, 'ClosedDrains_LPGExportPumpingPercent', 1, 0, 0, NULL, 0),
(218, 'ClosedDrains_NGLExportPumpingPercent', 1, 0, 0, NULL, 0),
(219, 'ClosedDrains_OilExportMeteringPercent', 1, 0, 0, NULL, 0),
(220, 'ClosedDrains_OilExportPumpingPercent', 1, 0, 0, NULL, 0),
(221, 'ClosedDrains_PressurisedStoragePercent', 1, 0, 0, NULL, 0),
(222, 'Closed_Factor_UCloseD_UGexp', 1, 0, 0, NULL, 0),
(223, 'Closed_Factor_UCloseD_UGflash', 1, 0, 0, NULL, 0),
(224, 'Closed_Factor_UCloseD_UGiProc', 1, 0, 0, NULL, 0),
(225, 'Closed_Factor_UCloseD_UGinj', 1, 0, 0, NULL, 0),
(226, 'Closed_Factor_UCloseD_UOil', 1, 0, 0, NULL, 0),
(227, 'Closed_Factor_UCloseD_UWell', 1, 0, 0, NULL, 0),
(228, 'CollapseFactorPerMaterial', NULL, 0, 0, 'CollapseFactorPerMaterial', 0),
(234, 'CompressionEquipmentClosedDrainsFactor', 1, 0, 0, NULL, 0),
(235, 'CompressionEquipmentDieselStorageFactor', 1, 0, 0, NULL, 0),
(236, 'CompressionEquipmentFlareAndVentFactor', 1, 0, 0, NULL, 0),
(237, 'CompressionEquipmentFuelGasFactor', 1, 0, 0, NULL, 0),
(238, 'CompressionEquipmentInstrumentAndPlantAirFactor', 1, 0, 0, NULL, 0),
(239, 'CompressionEquipmentOpenDrainsFactor', 1, 0, 0, NULL, 0),
(242, 'ConstructionDaysTank36Ni', NULL, 0, 0, 'tblRtfOnLoadTimeDerivedConstructionTankDaysTimePerSize', 0),
(243, 'ConstructionDaysTank3GMembranePrestressed', NULL, 0, 0, 'tblRtfOnLoadTimeDerivedConstructionTankDaysTimePerSize', 0),
(244, 'ConstructionDaysTank3GMembraneSelfSupporting', NULL, 0, 0, 'tblRtfOnLoadTimeDerivedConstructionTankDaysTimePerSize', 0),
(245, 'ConstructionDaysTank9Ni', NULL, 0, 0, 'tblRtfOnLoadTimeDerivedConstructionTankDaysTimePerSize', 0),
(308, 'ControlCentre_Size_te_Item', NULL, 0, 0, 'tblTFMassCCS', 0),
(309, 'Cool_Factor_UCMedium', NULL, 0, 0, NULL, 0),
(322, 'CostDatabaseLookupTableSubseaDistributionUnitConnectorScaleConnectorCount', 1, 0, 0, NULL, 0),
(323, 'CostDatabaseLookupTableSubseaDistributionUnitConnectorScaleImport', 1, 0, 0, NULL, 0),
(357, 'CostInsuranceAsPercentage', 1, 0, 0, NULL, 0),
(457, 'Crusoe_pipelineTemer', 1, 17000, 8010, NULL, 0),
(465, 'DCS_Size_te_Item', NULL, 0, 0, 'tblTFMassDCS', 0),
(503, 'DecomFPSOContTotOffshore', 1, 0, 0, NULL, 0),
(509, 'DecomFPSOInstOffshore', 1, 50000, 30000, NULL, 0),
(607, 'DecomSparScrapOffshore', 0, 0, 0, NULL, 0),
(706, 'DefaultARA', 1, 22000, 6020, NULL, 0),
(707, 'DefaultAvgAmbientTemperature', 1, 17000, 8010, NULL, 0),
(713, 'DefaultFlowlineLength', 1, 1000, 1000, NULL, 0),
(714, 'DefaultLiquidDensity', 1, 38000, 21000, NULL, 0),
(715, 'DefaultMaxDist', 1, 1000, 1000, NULL, 0),
(716, 'DefaultMonoethyleneGlycolInjectionPerforationLossBara', 1, 18000, 9060, NULL, 0),
(717, 'DefaultMonoethyleneGlycolInjectionTubingLossBara', 1, 18000, 9060, NULL, 0),
(719, 'DefaultTAPPAccess', NULL, 0, 0, 'TabDRDWAdd', 0),
(723, 'Design_Adjustment', 1, 0, 0, NULL, 0),
(724, 'DieselFuel_GeneratorSetPercent', 1, 0, 0, NULL, 0),
(725, 'Diesel_Factor_UDiesel_IntPow', 1, 0, 0, NULL, 0),
(726, 'Diesel_Factor_UDiesel_IntPowDri', 1, 0, 0, NULL, 0),
(729, 'DownloadLinePipeSize', NULL, 0, 0, 'DownloadLinePipeSize', 0),
(743, 'DrillingFloaterFuelConsumption_PetroCategory10000', 1, 32000, 15050, NULL, 0),
(744, 'DrillingFloaterFuelConsumption_PetroCategory20000', 1, 32000, 15050, NULL, 0),
(745, 'DrillingFloaterFuelConsumption_PetroCategory30000', 1, 32000, 15050, NULL, 0),
(746, 'DrillingFloaterFuelConsumption_PetroCategory5000', 1, 32000, 15050, NULL, 0),
(747, 'DrillingFloaterFuelConsumption_PetroCategoryCrgt30000', 1, 32000, 15050, NULL, 0),
(748, 'DrillingFloaterFuelConsumption_PetroCategoryCrgt30000deepwater', 1, 32000, 15050, NULL, 0),
(749, 'DrillingFloaterFuelConsumption_PetroCategoryCrgt30000deepwaterNG', 1, 32000, 15050, NULL, 0),
(751, 'DrillingUltraDeepwaterFuelConsumption', 1, 32000, 15050, NULL, 0),
(752, 'DriverTurbineLimit', 1, 0, 0, NULL, 0),
(754, 'ELECTRICDRIVERPOWERWEIGHT', NULL, 0, 0, 'tblPumpElectricDriverPowerWeight', 0),
(755, 'EMDriverMaxPowerKW', 1, 0, 0, NULL, 0),
(756, 'EMERGENCY_DEMAND_FACTOR', 1, 0, 0, NULL, 0),
(769, 'EmergencyGenSizingCooldownMultiplier', 1, 0, 0, NULL, 0),
(776, 'EthaneMolecularWeight', 1, 0, 0, NULL, 0),
(777, 'ExplorationWells', NULL, 0, 0, 'ExplorationWells', 0),
(778, 'ExportCompressorTrainControl', 1, 0, 0, NULL, 0),
(779, 'ExportMeteringExtraPressure', 1, 0, 0, NULL, 0),
(783, 'FingerMaxLength', 1, 0, 0, NULL, 0),
(784, 'Fire_Factor_UFireF_Comm', 1, 0, 0, NULL, 0),
(785, 'Fire_Factor_UFireF_Drill', 1, 0, 0, NULL, 0),
(786, 'Fire_Factor_UFireF_GasE', 1, 0, 0, NULL, 0),
(787, 'Fire_Factor_UFireF_GasF', 1, 0, 0, NULL, 0),
(788, 'Fire_Factor_UFireF_GasI', 1, 0, 0, NULL, 0),
(789, 'Fire_Factor_UFireF_GasP', 1, 0, 0, NULL, 0),
(790, 'Fire_Factor_UFireF_OilP', 1, 0, 0, NULL, 0),
(791, 'Fire_Factor_UFireF_Power', 1, 0, 0, NULL, 0),
(792, 'Fire_Factor_UFireF_Quar', 1, 0, 0, NULL, 0),
(793, 'Fire_Factor_UFireF_WatInj', 1, 0, 0, NULL, 0),
(794, 'Fire_Factor_UFireF_WellH', 1, 0, 0, NULL, 0),
(797, 'FlareWeights', NULL, 0, 0, 'TabTXFlareWeights', 0),
(798, 'Flare_Factor_UFlare', NULL, 13000, 4010, NULL, 0),
(807, 'FlwStr', 1, 0, 0, NULL, 0),
(813, 'FuelGasCalorificValueReference', 1, 0, 0, NULL, 0),
(814, 'FuelGasCalorificValueReferenceExponent', 1, 88000, 58020, NULL, 0),
(815, 'Fuel_GasModuleStrength', 1, 0, 0, NULL, 0),
(816, 'Fuel_RatioGas_UGasRF_Gas', 1, 0, 0, NULL, 0),
(817, 'Fuel_RatioGas_UGasRF_GasExp', 1, 0, 0, NULL, 0),
(818, 'Fuel_RatioGas_UGasRF_PowerGen', 1, 0, 0, NULL, 0),
(819, 'Fuel_RatioGas_UGasRF_WatInjP', 1, 0, 0, NULL, 0),
(830, 'GaMaGd', 1, 18000, 9060, NULL, 0),
(845, 'GasENGCostData', 1, 0, 0, NULL, 0),
(846, 'GasEngineDatabase01', 1, 0, 0, NULL, 0),
(848, 'GasInjectPressCurveLower', 1, 0, 0, NULL, 0),
(849, 'GasInjectPressCurveUpper', 1, 0, 0, NULL, 0),
(851, 'GasMeteringWeights', NULL, 0, 0, 'TabTFMETERINGWEIGHTS', 0),
(852, 'GasPressureAtPlant', 1, 18000, 9060, NULL, 0),
(855, 'GasRiser_Pres', 1, 18000, 9060, NULL, 0),
(856, 'Gas_Processing', NULL, 0, 0, 'tblMeteringWeights', 0),
(857, 'GeothermalGradient', 1, 91000, 59010, NULL, 0),
(858, 'GlobalMaterial_LinearMassPerSize_Chain', 1, 1000, 1000, NULL, 0),
(859, 'GlobalMaterial_LinearMassPerSize_PET', 1, 1000, 1000, NULL, 0),
(860, 'GlobalMaterial_LinearMassPerSize_Wire', 1, 1000, 1000, NULL, 0),
(861, 'GlobalMooringAnchorDEA_WaterDepthLimit', 1, 1000, 1000, NULL, 0),
(862, 'GlobalMooringChain_WaterDepthLimit', 1, 1000, 1000, NULL, 0),
(863, 'GlobalMooring_CurrentFactor', NULL, 0, 0, 'GlobalMooring_CurrentFactor', 0),
(864, 'GlobalMooring_NoOfAnchors', NULL, 0, 0, 'TabMooringSizeType', 0),
(865, 'GlobalMooring_SoilConditionType', NULL, 0, 0, 'TabMooringSoilCondition', 0),
(866, 'GlobalMooring_WaveFactor', NULL, 0, 0, 'GlobalMooring_WaveFactor', 0),
(867, 'GlobalMooring_WindSpeedFactor', NULL, 0, 0, 'GlobalMooring_WindSpeedFactor', 0),
(879, 'HVAC_FactForComm_UHVAC_Comm', 1, 0, 0, NULL, 0),
(880, 'HVAC_FactForPower_UHVAC_PowerGen', 1, 0, 0, NULL, 0),
(881, 'Heat_Factor_UHMedium', NULL, 0, 0, NULL, 0),
(885, 'InertGas_CoefficientTables', 1, 0, 0, NULL, 0),
(886, 'Inert_Factor_UInert_EoW', 1, 0, 0, NULL, 0),
(887, 'Inert_Factor_UInert_GasEId', 1, 0, 0, NULL, 0),
(888, 'Inert_Factor_UInert_GasII', 1, 0, 0, NULL, 0),
(889, 'Inert_Factor_UInert_GasS', 1, 0, 0, NULL, 0),
(890, 'Inert_Factor_UInert_GassI', 1, 0, 0, NULL, 0),
(891, 'Inert_Factor_UInert_OilsP', 1, 0, 0, NULL, 0),
(892, 'Inert_Factor_UInert_WellsI', 1, 0, 0, NULL, 0),
(904, 'Instr_Factor_UInstr_USum', 1, 0, 0, NULL, 0),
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
(965, 'JTI30104103', 1, 22000, 6020, NULL, 0),
(966, 'JTI30104104', 1, 22000, 6020, NULL, 0),
(967, 'JTI30104105', 1, 22000, 6020, NULL, 0),
(968, 'JTI30104106', 1, 22000, 6020, NULL, 0),
(969, 'JTI30104107', 1, 22000, 6020, NULL, 0),
(970, 'JTI30104109', 1, 22000, 6020, NULL, 0),
(1003, 'KScrubberDesignFactor', 1, 0, 0, NULL, 0),
(1004, 'LFDeepWaterF313', 1, 0, 0, NULL, 0),
(1005, 'LFFloodableMarshF313', 1, 0, 0, NULL, 0),
(1006, 'LFGeneralF313', 1, 0, 0, NULL, 0),
(1007, 'LFPermanentSwampF313', 1, 0, 0, NULL, 0),
(1008, 'LFShallowWaterF313', 1, 0, 0, NULL, 0),
(1009, 'LFSwampF313', 1, 0, 0, NULL, 0),
(1010, 'LFTrivialF313', 1, 0, 0, NULL, 0),
(1011, 'LNGDensity', 1, 38000, 21000, NULL, 0),
(1012, 'LNGInternalHeatExchangerPressureDropChange', 1, 0, 0, NULL, 0),
(1013, 'LNGInternalHeatExchangerWaterInletTemp', 1, 0, 0, NULL, 0),
(1014, 'LNGInternalHeatExchangerWaterOutletTemp', 1, 0, 0, NULL, 0),
(1015, 'LNGSeaWaterCp', 1, 0, 0, NULL, 0),
(1016, 'LNGSeaWaterDensity', 1, 38000, 21000, NULL, 0),
(1017, 'LNGSeaWaterViscosity', 1, 0, 0, NULL, 0),
(1018, 'LNGVaporizerExcessAirFactor', 1, 0, 0, NULL, 0),
(1019, 'LNGVaporizerFudgeFactorSeaWaterRate', 1, 0, 0, NULL, 0),
(1020, 'LNGVaporizerHeatDuty', 1, 51000, 31010, NULL, 0),
(1021, 'LNGVaporizerPumpDifferential', 1, 0, 0, NULL, 0),
(1022, 'LNGVaporizerSeaChestPressure', 1, 0, 0, NULL, 0),
(1023, 'LNGVaporizerSeawaterRateForDuty', 1, 32000, 15000, NULL, 0),
(1024, 'LNGVaporizerSubmergedCombustionFootprintRatio', 1, 95000, 63010, NULL, 0),
(1025, 'LNGVaporizerWeights', NULL, 0, 0, 'TabTFLNGVAPORIZERWEIGHTS', 0),
(1036, 'LayVesselJLayMaxDiameterInches', 1, 1000, 1070, NULL, 0),
(1037, 'LayVesselJLayMaxDiameterInches2', 1, 1000, 1070, NULL, 0),
(1038, 'LayVesselJLayMaxDiameterInches3', 1, 1000, 1070, NULL, 0),
(1039, 'LayVesselJLayMaxWaterDepthM', 1, 1000, 1000, NULL, 0),
(1040, 'LayVesselJLayMaxWaterDepthM2', 1, 1000, 1000, NULL, 0),
(1041, 'LayVesselJLayMaxWaterDepthM3', 1, 1000, 1000, NULL, 0),
(1042, 'LayVesselReelShipMaxDiameterInches', 1, 1000, 1070, NULL, 0),
(1043, 'LayVesselReelShipMaxDiameterInches2', 1, 1000, 1070, NULL, 0),
(1044, 'LayVesselReelShipMaxDiameterInches3', 1, 1000, 1070, NULL, 0),
(1045, 'LayVesselReelShipMaxDiameterInches4', 1, 1000, 1070, NULL, 0),
(1046, 'LayVesselReelShipMaxDiameterInches5', 1, 1000, 1070, NULL, 0),
(1047, 'LayVesselReelShipMaxDiameterInches6', 1, 1000, 1070, NULL, 0),
(1048, 'LayVesselReelShipMaxLengthKm', 1, 1000, 1010, NULL, 0),
(1049, 'LayVesselReelShipMaxLengthKm2', 1, 1000, 1010, NULL, 0),
(1050, 'LayVesselReelShipMaxLengthKm3', 1, 1000, 1010, NULL, 0),
(1051, 'LayVesselReelShipMaxLengthKm4', 1, 1000, 1010, NULL, 0),
(1052, 'LayVesselReelShipMaxLengthKm5', 1, 1000, 1010, NULL, 0),
(1053, 'LayVesselReelShipMaxLengthKm6', 1, 1000, 1010, NULL, 0),
(1054, 'LayVesselSLayDPMaxDiameterInches', 1, 1000, 1070, NULL, 0),
(1055, 'LayVesselSLayDPMaxDiameterInches2', 1, 1000, 1070, NULL, 0),
(1056, 'LayVesselSLayDPMaxDiameterInches3', 1, 1000, 1070, NULL, 0),
(1057, 'LayVesselSLayDPMaxWaterDepthM', 1, 1000, 1000, NULL, 0),
(1058, 'LayVesselSLayDPMaxWaterDepthM2', 1, 1000, 1000, NULL, 0),
(1059, 'LayVesselSLayDPMaxWaterDepthM3', 1, 1000, 1000, NULL, 0),
(1060, 'LayVesselSLayMaxDiameterInches', 1, 1000, 1070, NULL, 0),
(1061, 'LayVesselSLayMaxWaterDepthM', 1, 1000, 1000, NULL, 0),
(1062, 'LayVesselSolitaireMaxDiameterInches', 1, 1000, 1070, NULL, 0),
(1063, 'LayVesselSolitaireMaxDiameterInches2', 1, 1000, 1070, NULL, 0),
(1064, 'LayVesselSolitaireMaxWaterDepthM', 1, 1000, 1000, NULL, 0),
(1065, 'LayVesselSolitaireMaxWaterDepthM2', 1, 1000, 1000, NULL, 0),
(1066, 'LinesInternalDiameterBasedOnExternalPipeInPipeSingleCarrierPipe', NULL, 0, 0, 'LinesInternalDiameterBasedOnExternalPipeInPipeSingleCarrierPipe', 0),
(1067, 'Liquefaction_robustnessfactor', 1, 0, 0, NULL, 0),
(1068, 'LiquidPressureAtPlant', 1, 18000, 9060, NULL, 0),
(1069, 'LiquidPressureAtPlantAlternative10', 1, 18000, 9060, NULL, 0),
(1070, 'LiquidPressureAtPlantAlternative5', 1, 18000, 9060, NULL, 0),
(1071, 'LngBblsPerCubicMetre', 1, 0, 0, NULL, 0),
(1073, 'LngMarineInfrastructureBerthOperatingDuration', 1, 22000, 6020, NULL, 0),
(1074, 'LngMarineInfrastructureBreakwaterLengthFactor', 1, 0, 0, NULL, 0),
(1075, 'LngMarineInfrastructureBreakwaterLengthSlipway', 1, 1000, 1000, NULL, 0),
(1076, 'LngMarineInfrastructureDredgingDepth', 1, 0, 0, NULL, 0),
(1078, 'LngMarineInfrastructureFlowlineOnshoreLength', 1, 1000, 1000, NULL, 0),
(1079, 'LngMarineInfrastructureLngMeteringParameters', NULL, 0, 0, 'tblRtfOnMetering', 0),
(1081, 'LngMarineInfrastructureMaxBerthsPerJetty', 1, 0, 0, NULL, 0),
(1082, 'LngMarineInfrastructureMinimumBerthOccupancy', 1, 0, 0, NULL, 0),
(1083, 'LngMarineInfrastructureNumberOfFlowlinesPerBerth', 1, 0, 0, NULL, 0),
(1084, 'LngMarineInfrastructureUnloadingArmDiameterLarge', 1, 1000, 1070, NULL, 0),
(1085, 'LngMarineInfrastructureUnloadingArmDiameterSmall', 1, 1000, 1070, NULL, 0),
(1086, 'LngMarineInfrastructureUnloadingRateLimitSmallArm', 1, 99000, 67010, NULL, 0),
(1087, 'LngMarineInfrastructureUnloadingTime', 1, 22000, 6020, NULL, 0),
(1088, 'LngPumpSizeRange2Area100', 1, 0, 0, NULL, 0),
(1089, 'LngPumpSizeRange2Gpm100', NULL, 0, 0, 'LngPumpSizeRange2Gpm100', 0),
(1090, 'LngPumpSizeRange2Kwe100', 1, 0, 0, NULL, 0),
(1091, 'LngPumpSizeRange2Weight100', 1, 0, 0, NULL, 0),
(1092, 'LngPumpingDifferentialPipelineUpHill', 1, 18000, 9060, NULL, 0),
(1093, 'LngPumpingExportPipelinePressure', 1, 18000, 9060, NULL, 0),
(1094, 'LngPumpingMaxUnitCapacity', 1, 35000, 17150, NULL, 0),
(1095, 'LngPumpingPressureLngProcessingFeed', 1, 18000, 9060, NULL, 0),
(1096, 'LngPumpingPressureSendOut', 1, 18000, 9060, NULL, 0),
(1097, 'LngPumpingTankPressure', 1, 18000, 9060, NULL, 0),
(1098, 'LngUnloadingMooringDataFromLngShipSize', NULL, 0, 0, 'tblRtfLngUnloadingMooringDataFromLngShipSize', 0),
(1099, 'LngUnloadingRate', NULL, 0, 0, 'tblRtfOnLngUnloadingRate', 0),
(1100, 'LookupTableAverageSoilConditionFrameRootPilesWeightColumn', 1, 0, 0, NULL, 0),
(1101, 'LookupTableFrameTrawlPilesWeightColumn', 1, 0, 0, NULL, 0),
(1102, 'LookupTableGoodSoilConditionFrameRootPilesWeightColumn', 1, 0, 0, NULL, 0),
(1104, 'LookupTableNumberOfTerminationsColumn', 1, 0, 0, NULL, 0),
(1105, 'LookupTablePoorSoilConditionFrameRootPilesWeightColumn', 1, 0, 0, NULL, 0),
(1106, 'LookupTableWeightColumn', 1, 0, 0, NULL, 0),
(1107, 'MHFDeepWaterP313', 1, 0, 0, NULL, 0),
(1108, 'MHFFloodableMarshP313', 1, 0, 0, NULL, 0),
(1109, 'MHFGeneralP313', 1, 0, 0, NULL, 0),
(1110, 'MHFPermanneSwampP313', 1, 0, 0, NULL, 0),
(1111, 'MHFShallowWaterP313', 1, 0, 0, NULL, 0),
(1112, 'MHFTrivialP313', 1, 0, 0, NULL, 0),
(1113, 'MHFswampP313', 1, 0, 0, NULL, 0),
(1114, 'MJW_tempT_Duty_Factor_AmineTe_MJ_U', 1, 0, 0, NULL, 0),
(1115, 'MJW_tempT_Duty_Factor_MoleTe_MJ_U', 1, 0, 0, NULL, 0),
(1139, 'MaterialCost_Cs0583g10c', 1, 0, 0, NULL, 0),
(1140, 'MaterialCost_Sc0451', 1, 0, 0, NULL, 0),
(1141, 'MaterialCost_ScUns31803', 1, 0, 0, NULL, 0),
(1142, 'MaterialCost_ScUns32760', 1, 0, 0, NULL, 0),
(1143, 'MaterialCost_SsAisi304', 1, 0, 0, NULL, 0),
(1144, 'MaterialCost_SsAisi316', 1, 0, 0, NULL, 0),
(1160, 'MaxBulletVesselCapacity', 1, 9000, 16000, NULL, 0),
(1161, 'MaxNumBulletVessels', 1, 0, 0, NULL, 0),
(1165, 'MaxSphereVesselCapacity', 1, 9000, 16000, NULL, 0),
(1166, 'MaximumBeamOrElectricPumpDepth', 1, 1000, 1000, NULL, 0),
(1167, 'MaximumBeamPumpFlowrate', 1, 35000, 17150, NULL, 0),
(1168, 'Mech_FactPF_UMechH_UMaxSWL', 1, 13000, 4010, NULL, 0),
(1169, 'Mech_FuncInt_FuncInt', 1, 0, 0, NULL, 0),
(1170, 'Mech_Majore_UMechH', 1, 13000, 4010, NULL, 0),
(1174, 'MeteringSkidClosedDrainsFactor', 1, 0, 0, NULL, 0),
(1175, 'MeteringSkidDieselStorageFactor', 1, 0, 0, NULL, 0),
(1176, 'MeteringSkidFlareAndVentFactor', 1, 0, 0, NULL, 0),
(1177, 'MeteringSkidFuelGasFactor', 1, 0, 0, NULL, 0),
(1178, 'MeteringSkidInstrumentAndPlantAirFactor', 1, 0, 0, NULL, 0),
(1179, 'MeteringSkidOpenDrainsFactor', 1, 0, 0, NULL, 0),
(1180, 'MetricFactor', 1, 0, 0, NULL, 0),
(1194, 'NaturalGasConstant', 1, 37000, 20130, NULL, 0),
(1196, 'NominalBoreExternalDiameter', 1, 0, 0, NULL, 0),
(1197, 'NominalBoreInternalDiameter', 1, 0, 0, NULL, 0),
(1198, 'NominalReferenceCNGExportStorageCapacity', 1, 9000, 16000, NULL, 0),
(1199, 'NominalReferenceCNGExportStorageCapacityExponent', 1, 0, 0, NULL, 0),
(1200, 'NonElec_FactForW_Duty_UNonElecD', 1, 0, 0, NULL, 0),
(1203, 'ONSHRegasVapourisationRegasProcessType', 1, 0, 0, NULL, 0),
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
(1241, 'OffshoreMercuryConcentration', 1, 104000, 72000, NULL, 0),
(1243, 'OffshoreOnstreamDays', 1, 24000, 6000, NULL, 0),
(1247, 'OffshorePipelinesCarbonSteelPipeDiameter', 1, 0, 0, NULL, 0),
(1248, 'OffshorePipelinesCarbonSteelPipePricePerTons', 1, 0, 0, NULL, 0),
(1268, 'OilExport_LiquidMeters_Weights', NULL, 0, 0, 'TabTXLiquidMeter', 0),
(1270, 'OilExport_PumpElectricDriverPowerWeight', NULL, 0, 0, 'tblPumpElectricDriverPowerWeight', 0),
(1271, 'OilExport_PumpPowerWeight', NULL, 0, 0, 'tblPumpPowerWeight', 0),
(1274, 'OilRiser_Pres', 1, 18000, 9060, NULL, 0),
(1288, 'OnTFOpersLoadingArmWeight_20104101', 1, 0, 0, NULL, 0),
(1289, 'OnTFOpersLoadingArmWeight_20104111', 1, 0, 0, NULL, 0),
(1290, 'OnTFOpersLoadingArmWeight_20104121', 1, 0, 0, NULL, 0),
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
(1325, 'OnshoreTankHeightDiameterRatioMaxValue', 1, 0, 0, NULL, 0),
(1347, 'OpenDrainsWeightFactor', 1, 0, 0, NULL, 0),
(1348, 'OpenDrains_CoefficientTables', 1, 0, 0, NULL, 0),
(1349, 'Open_Factor_UOpenD_UOpen', 1, 0, 0, NULL, 0),
(1357, 'OverallClosedDrainsFactor', 1, 0, 0, NULL, 0),
(1358, 'OverallDieselStorageFactor', 1, 0, 0, NULL, 0),
(1359, 'OverallFlareAndVentFactor', 1, 0, 0, NULL, 0),
(1360, 'OverallFuelGasFactor', 1, 0, 0, NULL, 0),
(1361, 'OverallInstrumentAndPlantAirFactor', 1, 0, 0, NULL, 0),
(1362, 'OverallOpenDrainsFactor', 1, 0, 0, NULL, 0),
(1372, 'PIPELINESIZING_MATERIALPROPERTIES', NULL, 0, 0, 'TabPLMaterialProperties', 0),
(1377, 'PLOnStationPowerStandbyPowerSetpoint', 1, 0, 0, NULL, 0),
(1378, 'PLOnStationPowerWeightEfficiencyClosedDrains', 1, 72000, 49000, NULL, 0),
(1379, 'PLOnStationPowerWeightEfficiencyDieselStorage', 1, 72000, 49000, NULL, 0),
(1380, 'PLOnStationPowerWeightEfficiencyFlareAndVent', 1, 72000, 49000, NULL, 0),
(1381, 'PLOnStationPowerWeightEfficiencyFuelGas', 1, 72000, 49000, NULL, 0),
(1382, 'PLOnStationPowerWeightEfficiencyInstrumentAndPlantAir', 1, 72000, 49000, NULL, 0),
(1383, 'PLOnStationPowerWeightEfficiencyOpenDrains', 1, 72000, 49000, NULL, 0),
(1384, 'PLOnStationSafety', NULL, 0, 0, 'tblPLOnStationSafety', 0),
(1394, 'PRDepuraterArea', NULL, 0, 0, 'tblPRDepuraterArea', 0),
(1395, 'PRDepuraterNoOfTrains', NULL, 0, 0, 'tblPRDepuraterNoOfTrains', 0),
(1396, 'PRDepuraterPower', NULL, 0, 0, 'tblPRDepuraterPower', 0),
(1397, 'PRDepuraterWeight', NULL, 0, 0, 'tblPRDepuraterWeight', 0),
(1398, 'PRDischargeConcentrationPPM', 1, 0, 0, NULL, 0),
(1399, 'PRFlashDrumArea', NULL, 0, 0, 'tblPRFlashDrumArea', 0),
(1400, 'PRFlashDrumNoOfTrains', NULL, 0, 0, 'tblPRFlashDrumNoOfTrains', 0),
(1401, 'PRFlashDrumWeight', NULL, 0, 0, 'tblPRFlashDrumWeight', 0),
(1402, 'PRTiltedPlateSeparatorArea', NULL, 0, 0, 'tblPRTPSArea', 0),
(1403, 'PRTiltedPlateSeparatorNoOfTrains', NULL, 0, 0, 'tblPRTPSNoOfTrains', 0),
(1404, 'PRTiltedPlateSeparatorWeight', NULL, 0, 0, 'tblPRTPSWeight', 0),
(1405, 'PUMPPOWERWEIGHT', NULL, 0, 0, 'tblPumpPowerWeight', 0),
(1410, 'PeriodOneCost', 1, 0, 0, NULL, 0),
(1411, 'PeriodOneTime', 1, 0, 0, NULL, 0),
(1412, 'PeriodThreeCost', 1, 0, 0, NULL, 0),
(1413, 'PeriodThreeTime', 1, 0, 0, NULL, 0),
(1414, 'PeriodTwoCost', 1, 0, 0, NULL, 0),
(1415, 'PeriodTwoTime', 1, 0, 0, NULL, 0),
(1417, 'PhysicalProperties', NULL, 0, 0, 'PhysicalProperties', 0),
(1419, 'PigLauncherSkidClosedDrainsFactor', 1, 0, 0, NULL, 0),
(1420, 'PigLauncherSkidDieselStorageFactor', 1, 0, 0, NULL, 0),
(1421, 'PigLauncherSkidFlareAndVentFactor', 1, 0, 0, NULL, 0),
(1422, 'PigLauncherSkidFuelGasFactor', 1, 0, 0, NULL, 0),
(1423, 'PigLauncherSkidInstrumentAndPlantAirFactor', 1, 0, 0, NULL, 0),
(1424, 'PigLauncherSkidOpenDrainsFactor', 1, 0, 0, NULL, 0),
(1425, 'PigReceiverSkidClosedDrainsFactor', 1, 0, 0, NULL, 0),
(1426, 'PigReceiverSkidDieselStorageFactor', 1, 0, 0, NULL, 0),
(1427, 'PigReceiverSkidFlareAndVentFactor', 1, 0, 0, NULL, 0),
(1428, 'PigReceiverSkidFuelGasFactor', 1, 0, 0, NULL, 0),
(1429, 'PigReceiverSkidInstrumentAndPlantAirFactor', 1, 0, 0, NULL, 0),
(1430, 'PigReceiverSkidOpenDrainsFactor', 1, 0, 0, NULL, 0),
(1432, 'PipItpIzoflexAnnularGap15', 1, 1000, 1070, NULL, 0),
(1433, 'PipItpIzoflexAnnularGap25', 1, 1000, 1070, NULL, 0),
(1434, 'PipItpIzoflexAnnularGap50', 1, 1000, 1070, NULL, 0),
(1435, 'PipItpIzoflexAnnularGap75', 1, 1000, 1070, NULL, 0),
(1436, 'PipPufThermalConductivities', 1, 54000, 34010, NULL, 0),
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
(1495, 'PlantAir_CoefficientTables', 1, 0, 0, NULL, 0),
(1502, 'PlantSteam_CoefficientTables', 1, 0, 0, NULL, 0),
(1503, 'PlantWater_CoefficientTables', 1, 0, 0, NULL, 0),
(1510, 'PlatformDrilling', NULL, 0, 0, 'PlatformDrilling', 0),
(1512, 'PlatformWorkover', NULL, 0, 0, 'PlatformWorkover', 0),
(1513, 'PletValveWeight', NULL, 0, 0, 'TabPletWeight', 0),
(1514, 'PmMduPrXBak', 1, 0, 0, NULL, 0),
(1515, 'PmPipSpoolPr', 1, 0, 0, NULL, 0),
(1516, 'PmStlWrkPr', 1, 0, 0, NULL, 0),
(1517, 'Potable_RatioManning_UPotableF_UPotableFM', 1, 13000, 4010, NULL, 0),
(1521, 'PowerDistributionClosedDrainsFactor', 1, 0, 0, NULL, 0),
(1522, 'PowerDistributionDieselStorageFactor', 1, 0, 0, NULL, 0),
(1523, 'PowerDistributionFlareAndVentFactor', 1, 0, 0, NULL, 0),
(1524, 'PowerDistributionFuelGasFactor', 1, 0, 0, NULL, 0),
(1525, 'PowerDistributionInstrumentAndPlantAirFactor', 1, 0, 0, NULL, 0),
(1526, 'PowerDistributionOpenDrainsFactor', 1, 0, 0, NULL, 0),
(1527, 'PowerGenerationClosedDrainsFactor', 1, 0, 0, NULL, 0),
(1528, 'PowerGenerationDieselStorageFactor', 1, 0, 0, NULL, 0),
(1529, 'PowerGenerationFlareAndVentFactor', 1, 0, 0, NULL, 0),
(1530, 'PowerGenerationFuelGasFactor', 1, 0, 0, NULL, 0),
(1531, 'PowerGenerationInstrumentAndPlantAirFactor', 1, 0, 0, NULL, 0),
(1532, 'PowerGenerationOpenDrainsFactor', 1, 0, 0, NULL, 0),
(1534, 'PowerSparingFactor', 1, 0, 0, NULL, 0),
(1535, 'Power_Adjustment', 1, 0, 0, NULL, 0),
(1536, 'Power_EmergencyFraction', 1, 0, 0, NULL, 0),
(1537, 'Power_Factor_UAvFu_AvFuS', 1, 0, 0, NULL, 0),
(1538, 'Power_Factor_UCMedium_UCS', 1, 0, 0, NULL, 0),
(1539, 'Power_Factor_UClose_UClosS', 1, 0, 0, NULL, 0),
(1540, 'Power_Factor_UDiesel_DPS', 1, 0, 0, NULL, 0),
(1541, 'Power_Factor_UFire_UFirefigP', 1, 0, 0, NULL, 0),
(1542, 'Power_Factor_UFlare_UFlaneN', 1, 0, 0, NULL, 0),
(1543, 'Power_Factor_UFuel_UFuel', 1, 0, 0, NULL, 0),
(1544, 'Power_Factor_UHMedium_UHS', 1, 0, 0, NULL, 0),
(1545, 'Power_Factor_UHVAC_UHVAC', 1, 0, 0, NULL, 0),
(1546, 'Power_Factor_UInert_UNI', 1, 0, 0, NULL, 0),
(1547, 'Power_Factor_UInstr_IaP', 1, 0, 0, NULL, 0),
(1548, 'Power_Factor_ULifeb_ULife', 1, 0, 0, NULL, 0),
(1549, 'Power_Factor_UMech_UMechH', 1, 0, 0, NULL, 0),
(1550, 'Power_Factor_UOpenD_UOpenDrainsP', 1, 0, 0, NULL, 0),
(1551, 'Power_Factor_UPWater_UHPPump', 1, 0, 0, NULL, 0),
(1552, 'Power_Factor_UPotable_UPW', 1, 0, 0, NULL, 0),
(1553, 'Power_Factor_USewage_USewer', 1, 0, 0, NULL, 0),
(1554, 'Power_Factor_Uunclass_FP', 1, 0, 0, NULL, 0),
(1556, 'Power_OffshoreConstructionMass', 1, 0, 0, NULL, 0),
(1557, 'Power_OffshoreTransformerElectricPropulsion', NULL, 0, 0, 'Power_OffshoreTransformerElectricPropulsion', 0),
(1558, 'Power_OffshoreTransformerElectricPropulsionMass', 1, 0, 0, NULL, 0),
(1559, 'Power_VoltageAmp', 1, 0, 0, NULL, 0),
(1995, 'Produce_Factor_UPWater', NULL, 0, 0, NULL, 0),
(1996, 'ProductionDeck_WHRCost_GreaterEqual8MW', 1, 0, 0, NULL, 0),
(1997, 'ProductionDeck_WHRCost_LessThan8MW', 1, 0, 0, NULL, 0),
(1998, 'ProductionDefaultTopOfRiserGasCasePressure', 1, 18000, 9060, NULL, 0),
(1999, 'ProductionDefaultTopOfRiserOilCasePressure', 1, 18000, 9060, NULL, 0),
(2010, 'PufThermalConductivities', 1, 54000, 34010, NULL, 0),
(2011, 'PumpCentrifugal2', NULL, 0, 0, 'PumpCentrifugal2', 0),
(2012, 'PumpCentrifugal2_Area', 1, 0, 0, NULL, 0),
(2013, 'PumpCentrifugal2_InputPower_kW', 1, 0, 0, NULL, 0),
(2014, 'PumpCentrifugal2_Weight', 1, 0, 0, NULL, 0),
(2015, 'PumpEFF', 1, 0, 0, NULL, 0),
(2016, 'PumpPowerMotorFactorEvaluated', NULL, 0, 0, 'TabTFPumpPowerMotor', 0),
(2018, 'PumpingEquipmentClosedDrainsFactor', 1, 0, 0, NULL, 0),
(2019, 'PumpingEquipmentDieselStorageFactor', 1, 0, 0, NULL, 0),
(2020, 'PumpingEquipmentFlareAndVentFactor', 1, 0, 0, NULL, 0),
(2021, 'PumpingEquipmentFuelGasFactor', 1, 0, 0, NULL, 0),
(2022, 'PumpingEquipmentInstrumentAndPlantAirFactor', 1, 0, 0, NULL, 0),
(2023, 'PumpingEquipmentOpenDrainsFactor', 1, 0, 0, NULL, 0),
(2025, 'QCoolingSeawaterTemperature', 1, 17000, 8010, NULL, 0),
(2035, 'QUENUMB_SteelDensity', 1, 41000, 22000, NULL, 0),
(2043, 'ReboilerShellSpecificHeat', 1, 0, 0, NULL, 0),
(2044, 'ReboilerShellViscosity', 1, 0, 0, NULL, 0),
(2047, 'ReducerSkidClosedDrainsFactor', 1, 0, 0, NULL, 0),
(2048, 'ReducerSkidDieselStorageFactor', 1, 0, 0, NULL, 0),
(2049, 'ReducerSkidFlareAndVentFactor', 1, 0, 0, NULL, 0),
(2050, 'ReducerSkidFuelGasFactor', 1, 0, 0, NULL, 0),
(2051, 'ReducerSkidInstrumentAndPlantAirFactor', 1, 0, 0, NULL, 0),
(2052, 'ReducerSkidOpenDrainsFactor', 1, 0, 0, NULL, 0),
(2054, 'RegDemandInterpTableIndependentVar', NULL, 0, 0, 'TabPRControlCommPowerDemand', 0),
(2055, 'ReliefFlare_AtmosphericStoragePercent', 1, 0, 0, NULL, 0),
(2056, 'ReliefFlare_EmergencyPowerPercentTables', 1, 0, 0, NULL, 0),
(2057, 'ReliefFlare_GasolineExportMeteringPercent', 1, 0, 0, NULL, 0),
(2058, 'ReliefFlare_GasolineExportPumpingPercent', 1, 0, 0, NULL, 0),
(2059, 'ReliefFlare_LPGExportMeteringPercent', 1, 0, 0, NULL, 0),
(2060, 'ReliefFlare_LPGExportPumpingPercent', 1, 0, 0, NULL, 0),
(2061, 'ReliefFlare_NGLExportMeteringPercent', 1, 0, 0, NULL, 0),
(2062, 'ReliefFlare_NGLExportPumpingPercent', 1, 0, 0, NULL, 0),
(2063, 'ReliefFlare_OilExportMeteringPercent', 1, 0, 0, NULL, 0),
(2064, 'ReliefFlare_OilExportPumpingPercent', 1, 0, 0, NULL, 0),
(2065, 'ReliefFlare_PressurisedStoragePercent', 1, 0, 0, NULL, 0),
(2066, 'RemoteControl_Size_te_Item', NULL, 0, 0, 'tblTFMassBLC', 0),
(2073, 'RiserSystemMaximumTotalSizeIn', 1, 0, 0, NULL, 0),
(2078, 'RtfOnAirSeparationUnitSize', NULL, 0, 0, 'tblRtfOnAirSeparationUnitSize', 0),
(2079, 'RtfOnSafety_VarRange', NULL, 0, 0, 'tblRtfOnSafety', 0),
(2080, 'RtfOnUtilFG_VarRange', NULL, 0, 0, 'tblRtfOnUtilFG', 0),
(2081, 'RtfOnUtilHM_VarLimit', NULL, 0, 0, 'tblRtfOnUtilHM', 0),
(2082, 'SCAlloyCostB312', 1, 0, 0, NULL, 0),
(2083, 'SCCRACostperTM_B311B', 1, 0, 0, NULL, 0),
(2084, 'SCCSCostperTM_B311B', 1, 0, 0, NULL, 0),
(2085, 'SCCivilsB312_rec_sections', 1, 0, 0, NULL, 0),
(2086, 'SCCivilsConstP313', 1, 0, 0, NULL, 0),
(2087, 'SCElecConst_3P313', 1, 0, 0, NULL, 0),
(2088, 'SCElectricalB311', 1, 0, 0, NULL, 0),
(2089, 'SCElectricalB312', 1, 0, 0, NULL, 0),
(2090, 'SCEqConstP313', 1, 0, 0, NULL, 0),
(2091, 'SCFingerSpacing', 1, 0, 0, NULL, 0),
(2092, 'SCInstrumentsB311', 1, 0, 0, NULL, 0),
(2093, 'SCInstrumentsB312', 1, 0, 0, NULL, 0),
(2094, 'SCL80CostperTM_B311B', 1, 0, 0, NULL, 0),
(2095, 'SCL80PipingB312', 1, 0, 0, NULL, 0),
(2096, 'SCMhrCivilsP313_Checked', 1, 0, 0, NULL, 0),
(2097, 'SCMhrElecP313_Checked', 1, 0, 0, NULL, 0),
(2098, 'SCMhrInstrP313_Checked', 1, 0, 0, NULL, 0),
(2099, 'SCMhrMGP313_Checked', 1, 0, 0, NULL, 0),
(2100, 'SCMhrOthrsP313_Checked', 1, 0, 0, NULL, 0),
(2101, 'SCMhrPipingP313_Checked', 1, 0, 0, NULL, 0),
(2102, 'SCMinFingersNO', 1, 0, 0, NULL, 0),
(2103, 'SCMiscInstrConst1P313', 1, 0, 0, NULL, 0),
(2104, 'SCMiscOthrConst1P313', 1, 0, 0, NULL, 0),
(2105, 'SCOthersB311', 1, 0, 0, NULL, 0),
(2106, 'SCOthersB312', 1, 0, 0, NULL, 0),
(2107, 'SCPipConstP313', 1, 0, 0, NULL, 0),
(2108, 'SCPipingB311', 1, 0, 0, NULL, 0),
(2109, 'SCPipingB312', 1, 0, 0, NULL, 0),
(2110, 'SCSSCostperTM_B311B', 1, 0, 0, NULL, 0),
(2111, 'SCSpareCapacity', 1, 0, 0, NULL, 0),
(2112, 'SCSteelworkB311', 1, 0, 0, NULL, 0),
(2113, 'SCSteelworkB312', 1, 0, 0, NULL, 0),
(2114, 'SCStructuralConstP313', 1, 0, 0, NULL, 0),
(2115, 'SKIDTYPEP2MWF', NULL, 0, 0, 'tblWIFineFilterWeights', 0),
(2116, 'SKIDTYPEP2MWVD', NULL, 0, 0, 'tblWIVacuumDeaeratorWeights', 0),
(2117, 'SafetyClosedDrainsFactor', 1, 0, 0, NULL, 0),
(2118, 'SafetyDieselStorageFactor', 1, 0, 0, NULL, 0),
(2119, 'SafetyFactorCollapse_Offshore', 1, 0, 0, NULL, 0),
(2120, 'SafetyFactorCollapse_Onshore', 1, 0, 0, NULL, 0),
(2121, 'SafetyFactorCollapse_Riser', 1, 0, 0, NULL, 0),
(2122, 'SafetyFlareAndVentFactor', 1, 0, 0, NULL, 0),
(2123, 'SafetyFuelGasFactor', 1, 0, 0, NULL, 0),
(2124, 'SafetyInstrumentAndPlantAirFactor', 1, 0, 0, NULL, 0),
(2125, 'SafetyOpenDrainsFactor', 1, 0, 0, NULL, 0),
(2127, 'SchduleActivityLinkTable', NULL, 0, 0, NULL, 0),
(2128, 'ScheduleActivityCostDistribution', NULL, 0, 0, 'tblScheduleActivityCostDistribution', 0),
(2129, 'ScheduleCostDistributionTypes', NULL, 0, 0, 'tblScheduleActivityCostDistribution', 0),
(2130, 'ScheduleItem', NULL, 0, 0, 'ScheduleItem', 0),
(2131, 'SchedulingFlowsheetTable', NULL, 0, 0, 'tblRtfOnLoadCommonScheduling', 0),
(2132, 'SchedulingTimeTable', NULL, 0, 0, 'tblRtfOnLoadCommonScheduling', 0),
(2135, 'ScrubberDesignFactorK', 1, 0, 0, NULL, 0),
(2136, 'Sea_Factor_USeaL', NULL, 0, 0, NULL, 0),
(2141, 'SectioningSkidClosedDrainsFactor', 1, 0, 0, NULL, 0),
(2142, 'SectioningSkidDieselStorageFactor', 1, 0, 0, NULL, 0),
(2143, 'SectioningSkidFlareAndVentFactor', 1, 0, 0, NULL, 0),
(2144, 'SectioningSkidFuelGasFactor', 1, 0, 0, NULL, 0),
(2145, 'SectioningSkidInstrumentAndPlantAirFactor', 1, 0, 0, NULL, 0),
(2146, 'SectioningSkidOpenDrainsFactor', 1, 0, 0, NULL, 0),
(2149, 'SemiBuoyancyAidMax', NULL, 0, 0, NULL, 0),
(2163, 'Skid_UCL_CoolC_UCooling', NULL, 0, 0, 'tblUtilitiesCoolingMedium', 0),
(2164, 'Skid_UFS_FlareS_UFlareR', NULL, 0, 0, 'tblUtilitiesFlareSystem', 0),
(2165, 'Skid_UHM_HeatS_GasH', NULL, 0, 0, 'tblUtilitiesHeatingMedium', 0),
(2166, 'Skid_UPW_HydC_UdropIn', NULL, 0, 0, 'tblUtilitiesProducedWater', 0),
(2167, 'Skid_USL_SeaS_ESeaR', NULL, 0, 0, 'tblUtilitiesSeaWaterLiftSystem', 0),
(2178, 'SphereVesselVapourSpace', 1, 0, 0, NULL, 0),
(2179, 'StdDen30', 1, 0, 0, NULL, 0),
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
(2247, 'StorageConeDepthMetres', 1, 1000, 1000, NULL, 0),
(2248, 'StorageMaxTankHeightMetres', 1, 1000, 1000, NULL, 0),
(2249, 'StorageTankConeDepthCoefficient', 1, 0, 0, NULL, 0),
(2250, 'StorageTime', 1, 22000, 6030, NULL, 0),
(2252, 'SubseaDrilling', NULL, 0, 0, 'SubseaDrilling', 0),
(2256, 'SubseaWorkover', NULL, 0, 0, 'SubseaWorkover', 0),
(2265, 'TDMaximumOffsetThreshold', 1, 1000, 1010, NULL, 0),
(2276, 'TGD_601010_Pump', NULL, 0, 0, 'TGD_601010_Pump', 0),
(2277, 'TGD_601011_Power', 1, 0, 0, NULL, 0),
(2278, 'TGD_601012_Weight', 1, 0, 0, NULL, 0),
(2279, 'TGD_601013_Area', 1, 0, 0, NULL, 0),
(2303, 'TabElectroCoalescers', NULL, 0, 0, 'TabElectroCoalescers', 0),
(2304, 'TabHeaterTreaters', NULL, 0, 0, 'TabHeaterTreaters', 0),
(2305, 'TabPRChemicalInjection_OilStorageChemicalGroup', 1, 0, 0, NULL, 0),
(2306, 'TabPRChemicalInjection_OtherStorageChemicalGroup', 1, 0, 0, NULL, 0),
(2307, 'TabPRChemicalInjection_WaterStorageChemicalGroup', 1, 0, 0, NULL, 0),
(2308, 'TabPRChemicalInjection_WellpadsStorageChemicalGroup', 1, 0, 0, NULL, 0),
(2309, 'TabPRUtilities_AirWeightFactor', 1, 0, 0, NULL, 0),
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
(2343, 'TabPRUtilities_CoolingMedium_kw_per_te', 1, 0, 0, NULL, 0),
(2344, 'TabPRUtilities_DieselFuelStorage_Firefighting_te_per_te', 1, 0, 0, NULL, 0),
(2345, 'TabPRUtilities_DieselFuelStorage_PowerGen_te_per_te', 1, 0, 0, NULL, 0),
(2347, 'TabPRUtilities_FirefightingWt', NULL, 0, 0, 'TabPRSafety', 0),
(2348, 'TabPRUtilities_Fudge_MW', 1, 0, 0, NULL, 0),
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
(2360, 'TabPRUtilities_HeatingDuty_MW_ScaleFactor', 1, 0, 0, NULL, 0),
(2361, 'TabPRUtilities_HeatingMedium_kw_per_te', 1, 0, 0, NULL, 0),
(2362, 'TabPRUtilities_InertGasWeightFactor', 1, 0, 0, NULL, 0),
(2363, 'TabPRUtilities_PlantSteamWeightFactor', 1, 0, 0, NULL, 0),
(2364, 'TabPRUtilities_PlantWaterWeightFactor', 1, 0, 0, NULL, 0),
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
(2400, 'TabPRUtilities_StepAdder_MW', 1, 0, 0, NULL, 0),
(2401, 'TabPRUtilities_WeightFactorForFacilityDuty_te_per_MW', 1, 0, 0, NULL, 0),
(2402, 'TabPRUtilities_WeightFactorForGasCompressionPower_te_per_MW', 1, 0, 0, NULL, 0),
(2403, 'TabPRUtilities_WeightFactorForPumpPower_te_per_MW', 1, 0, 0, NULL, 0),
(2404, 'TabPRUtilities_WeightFactorGasProcessingAmine_te_per_te', 1, 0, 0, NULL, 0),
(2405, 'TabPRUtilities_WeightFactorGasProcessingMoleculeSeive_te_per_te', 1, 0, 0, NULL, 0),
(2406, 'TabPRUtilities_WeightFactorGasProcessingSulphur_te_per_te', 1, 0, 0, NULL, 0),
(2407, 'TabPRUtilities_WeightFactorGasProcessingTailGas_te_per_te', 1, 0, 0, NULL, 0),
(2408, 'TabTFOperElectricPumpPowerAndWeight_2230', NULL, 0, 0, 'tblPumpPowerWeight', 0),
(2409, 'TabTFOperGasolineExportDeliveryPressure_616910', 1, 18000, 9060, NULL, 0),
(2410, 'TabTFOperLoadingArmPressureDrop_616820', 1, 18000, 9060, NULL, 0),
(2411, 'TabTFOperMeteringStationDifferentialPressure_616840', 1, 18000, 9060, NULL, 0),
(2412, 'TabTFOperOilExportDeliveryPressure_616880', 1, 18000, 9060, NULL, 0),
(2413, 'TabTFOperProductExportMeteringWeight_601040', NULL, 0, 0, 'TabTFMetering', 0),
(2414, 'TabTFOperProductLoadingCapacityPerArm_616990', 1, 0, 0, NULL, 0),
(2415, 'TabTFOperProductLoadingCapacityPerArm_617010', 1, 0, 0, NULL, 0),
(2416, 'TabTFOperProductLoadingCapacityPerArm_617030', 1, 0, 0, NULL, 0),
(2417, 'TabTFOperPumpData_601010', NULL, 0, 0, 'TabTFPumpPowerMotor', 0),
(2418, 'TabTFOperPumpDriverEstimates_2260', NULL, 0, 0, 'tblPumpElectricDriverPowerWeight', 0),
(2419, 'TabTFOperPumpEfficiency_616850', 1, 0, 0, NULL, 0),
(2420, 'TabTanksDiamTreatArea', NULL, 0, 0, 'TabTanksDiamTreatArea', 0),
(2421, 'TabTanksResidenceTimes', NULL, 0, 0, 'TabTanksResidenceTimes', 0),
(2422, 'TechGlobalTabCompressors', NULL, 0, 0, 'TabCompressors', 0),
(2423, 'TechGlobalTabGasPropsElectricCompressorCentrifugal', 1, 0, 0, NULL, 0),
(2424, 'TechGlobalTabGasPropsElectricCompressorReciprocating', 1, 0, 0, NULL, 0),
(2479, 'UsageFactor_GasPipeline_Offshore', 1, 0, 0, NULL, 0),
(2480, 'UsageFactor_GasPipeline_Onshore', 1, 0, 0, NULL, 0),
(2481, 'UsageFactor_GasPipeline_Riser', 1, 0, 0, NULL, 0),
(2482, 'UsageFactor_LiquidPipeline_Offshore', 1, 0, 0, NULL, 0),
(2483, 'UsageFactor_LiquidPipeline_Onshore', 1, 0, 0, NULL, 0),
(2484, 'UsageFactor_LiquidPipeline_Riser', 1, 0, 0, NULL, 0),
(2485, 'UserDefinedSchedule_SchedulingStepDataTable', NULL, 0, 0, NULL, 0),
(2486, 'UserDefinedSchedule_Table', NULL, 0, 0, 'UserDefinedSchedule_Table', 0),
(2487, 'UtilCool_MethDesign_UCooling_UCS', 1, 0, 0, NULL, 0),
(2488, 'UtilCool_SparF_UCooling_UCS', 1, 0, 0, NULL, 0),
(2493, 'VapourisationExportLNGFootprintConversionRatio', 1, 95000, 63010, NULL, 0),
(2495, 'ViscosityOfLNG', 1, 55000, 35020, NULL, 0),
(2507, 'WIfileFilterArea_A0', 1, 0, 0, NULL, 0),
(2508, 'WIfileFilterArea_A1', 1, 0, 0, NULL, 0),
(2509, 'WIvacuumDeaeratorArea_D0', 1, 0, 0, NULL, 0),
(2510, 'WasteHeatRecovery_Onshore_HeatRecCost_GE8MW', 1, 0, 0, NULL, 0),
(2511, 'WasteHeatRecovery_Onshore_HeatRecCost_LT8MW', 1, 0, 0, NULL, 0),
(2514, 'WaterInjectionCapacityFactor', 1, 0, 0, NULL, 0),
(2539, '_ELLETT_PUMPS_REFLUX', NULL, 0, 0, '_ELLETT_PUMPS_REFLUX', 0),
(2540, '_ELLETT_PUMPS_REFLUX_AREAM2', 1, 0, 0, NULL, 0),
(2541, '_ELLETT_PUMPS_REFLUX_POWERKW', 1, 0, 0, NULL, 0),
(2542, '_ELLETT_PUMPS_REFLUX_WEIGHTTE', 1, 0, 0, NULL, 0),
(2601, 'mpPumpPressure', 1, 0, 0, NULL, 0),
(2603, 'tblGDSSSchdActLinkTypeAAF50', NULL, 0, 0, NULL, 0),
(2606, 'tblPROilTransferPump', NULL, 0, 0, 'TabPROilTransferPumping', 0),
(2607, 'tblPumpElectDrive', NULL, 0, 0, 'tblPumpElectricDriverPowerWeight', 0),
(2608, 'tblPumpPower', NULL, 0, 0, 'tblPumpPowerWeight', 0),
(2609, 'tblRtfOnMassBLC', NULL, 0, 0, 'tblRtfOnMassBLC', 0),
(2610, 'tblRtfOnMassCCS', NULL, 0, 0, 'tblRtfOnMassCCS', 0),
(2611, 'tblRtfOnMassDCS', NULL, 0, 0, 'tblRtfOnMassDCS', 0),
(2612, 'tblSSScheduleFixedAAF50', NULL, 0, 0, 'tblUDSchedule', 0),
(2613, 'tblSSScheduleFloatAAF50', NULL, 0, 0, 'tblUDSchedule', 0),
(2617, 'tblTXScheduleCExtra', NULL, 0, 0, 'tblTXScheduleCExtra', 0),
(2618, 'tblTXScheduleFixedInt', NULL, 0, 0, 'tblTXScheduleFixedInt', 0),
(2619, 'tblTXScheduleFixedMod', NULL, 0, 0, 'tblTXScheduleFixedMod', 0),
(2620, 'tblTXScheduleFloater', NULL, 0, 0, 'tblTXScheduleFloater', 0),
(2621, 'tblUtilities_to_TabProjSite_when_CoolingMedium', NULL, 0, 0, 'tblUtilitiesCoolingMedium', 0),
(2622, 'tblUtilities_to_TabProjeSite_when_HeatingMedium', NULL, 0, 0, 'tblUtilitiesHeatingMedium', 0),
(2623, 'tblWI_FineFilterWeights', NULL, 0, 0, 'tblWIFineFilterWeights', 0),
(2624, 'tblWI_VacuumDeaeratorWeights', NULL, 0, 0, 'tblWIVacuumDeaeratorWeights', 0),
(2625, 'tur_PreferElectricDriverAbove2MW', 1, 0, 0, NULL, 0),
(2626, 'vNLGConversionExponent', 1, 0, 0, NULL, 0),
(2627, 'vNLGConversionFactor', 1, 0, 0, NULL, 0),
(2630, 'LineDropTemperature', 1, 0, 0, NULL, 0),
(2631, 'Pipeline_exit_press', 1, 0, 0, NULL, 0),
(2638, 'InfrastructureConstructionCampSinglePhase', 0, 0, 0, NULL, 0),
(2639, 'InfrastructureConstructionCampDuration', NULL, 0, 0, 'tblIFConstructionCampSize', 0),
(2640, 'HousingSelected', 0, 0, 0, NULL, 0),
(2642, 'DrillingRigDepthLimit', 1, 0, 0, NULL, 0),
(100547, 'TabOSOnshore.Capital_Equipment_Report.E_Multi_phase_meter_is_selected', 1, 0, 0, NULL, 0),
(100741, 'tblWE.Test_Facilities_Oil', NULL, 0, 0, 'tblWE', 0),
(100743, 'tblWE.Test_Facilities_gas_Factor', NULL, 0, 0, 'TabWETestFacilitiesGasFactor', 0),
(100744, 'tblWE.Test_Facilities_gas', NULL, 0, 0, 'TabWETestFacilitiesGasWeight', 0),
(100745, 'tblWE.Test_Facilities_Oil_Area', NULL, 0, 0, 'TabWETestFacilitiesOilArea', 0),
(100797, 'TabGEGlobal.Operating_Constants.E_Min_Wells_for_Test_Separation', 1, 0, 0, NULL, 0),
(100798, 'TabGEGlobal.Oil_Manifold_Sizing.E_Flowrate', NULL, 0, 0, 'TabWEManifoldLiquidWeight', 0),
(100799, 'TabGEGlobal.Gas_Manifold_Sizing.E_Flowrate', NULL, 0, 0, 'TabWEManifoldGasWeight', 0),
(100800, 'TabGEGlobal.Oil_Flowrate_Constants.E_Test_Separator_Sizing_ratio', 1, 0, 0, NULL, 0),
(100801, 'TabGEGlobal.Power_Constants.E_Power_requirement_if_not_pumped', 1, 15000, 7010, NULL, 0),
(100802, 'TabGEGlobal.Wellpad_Power_Distribution.E_Power_requirements', NULL, 0, 0, 'TabWEPowerDistribution', 0),
(100813, 'TabGEMechanical.Drilling_Matrix.MultipleWellpadLogic', 1, 0, 0, NULL, 0),
(100818, 'tblSEScheduleLinks.TableNumber', NULL, 0, 0, 'tblSEScheduleLinks', 0),
(100826, 'tblPL_Global.VehicularPercentOfFoundation', 1, 0, 0, NULL, 0),
(100827, 'tblPL_Global.VehicularFixedAreaM2', 1, 6000, 2000, NULL, 0),
(100828, 'tblPL_Global.BuildingsPercentOfFoundation', 1, 0, 0, NULL, 0),
(100829, 'tblPL_Global.BuildingsFixedAreaM2', 1, 6000, 2000, NULL, 0),
(100830, 'tblPL_Global.PlotPercentOfFoundation', 1, 0, 0, NULL, 0),
(100831, 'tblPL_Global.PlotFixedAreaM2', 1, 6000, 2000, NULL, 0),
(100893, 'TabGengInput.UseBasicControlMethod', 0, 0, 0, NULL, 0),
(100894, 'TabGengInput.UseConventionalControlMethod', 0, 0, 0, NULL, 0),
(100895, 'TabGengInput.UseSatelliteCommunication', 0, 0, 0, NULL, 0),
(100896, 'TabGengInput.UseMicrowaveCommunication', 0, 0, 0, NULL, 0),
(100987, 'tblGlobalTechnical.TrueNorth_EmergencyPower_AdjustmentFactor', 1, 0, 0, NULL, 0),
(100994, 'TabOSWellpadEquipment.Equipment_Parameters.E_Prod_inlet_diameter', NULL, 0, 0, 'tblWEPigLaunch', 0),
(101004, 'TechDb.hp_oil', 1, 0, 0, NULL, 0),
(101005, 'TechDb.hp_gas', 1, 0, 0, NULL, 0),
(101011, 'TechnicalGlobalGlobalGlobalNumberValues.OilDesignPressureBarg', 1, 19000, 10010, NULL, 0),
(101012, 'TechnicalGlobalGlobalGlobalNumberValues.GasDesignPressureBarg', 1, 19000, 10010, NULL, 0),
(101013, 'TechnicalOnshoreGlobalOilProcessingNumberValues.WaterInletTempC', 1, 17000, 8010, NULL, 0),
(101018, 'QuestorCostData.Cost.D_Microturbines_offshore_Power_generation_power', 1, 0, 0, NULL, 0),
(101020, 'QuestorCostData.Cost.D_Power_generation_rate_per_k_power', 1, 0, 0, NULL, 0),
(101022, 'QuestorCostData.Cost.B_Gas_engine_generators_offshore_Power_generation_power', 1, 0, 0, NULL, 0),
(101024, 'QuestorCostData.Cost.D_Power_generation_rate_per_l_area', 1, 0, 0, NULL, 0),
(101025, 'QuestorCostData.Cost.D_Power_generation_rate_per_l_weight', 1, 0, 0, NULL, 0),
(101026, 'QuestorCostData.Cost.D_Power_generation_rate_per_l_costs', 1, 0, 0, NULL, 0),
(101027, 'QuestorCostData.Tech.W_Emer_power_area_size_Rough_order_of_magnitude_typical_sizes_for_diesel_generator_sets', NULL, 0, 0, NULL, 0),
(101028, 'QuestorCostData.Tech.W_Emer_power_area_size_power_power', 1, 0, 0, NULL, 0),
(101029, 'QuestorCostData.Tech.W_Emer_power_area_size_Plot_plan_area_Plot_plan_area_m2', 1, 0, 0, NULL, 0),
(101030, 'QuestorCostData.Tech.W_Emer_power_area_size_Weight_te_Weight_te', 1, 0, 0, NULL, 0),
(101031, 'GlobalDataItem.SchFixed', 1, 0, 0, NULL, 0),
(101032, 'GlobalDataItem.FinistToStartBoolean', 1, 0, 0, NULL, 0),
(101033, 'GlobalDataItem.ActTextName', 1, 0, 0, NULL, 0),
(101035, 'DataItems.iPnPowerGeneratorModel', 1, 0, 0, NULL, 0),
(101036, 'DataItems.iPnPowerGeneratorWeights', 1, 0, 0, NULL, 0),
(101037, 'DataItems.PmRtfpEmerGeneratorHelideck', 1, 0, 0, NULL, 0),
(101038, 'DataItems.PmRtfpEmerGeneratorLevel', 1, 0, 0, NULL, 0),
(101039, 'DataItems.PnPowerSwitchBoardMass', NULL, 0, 0, NULL, 0),
(101040, 'DataItems.iPnPowerSwitchBoardModel', 1, 0, 0, NULL, 0),
(101041, 'DataItems.iPnPowerSwitchBoardWeights', 1, 0, 0, NULL, 0),
(101070, 'DataItems.Kdet.MaxFlowlineLengthBeforeManifolding', 1, 1000, 1010, NULL, 0),
(101071, 'DataItemId.ItemId_TblPLOnStationSafety_658700', NULL, 0, 0, 'tblPLOnStationSafety', 0),
(101073, 'DataItemId.SolarPauxBatteryAutonomy', 1, 22000, 6030, NULL, 0),
(101074, 'DataItemId.SolarPauxDischargeCapacity', 1, 0, 0, NULL, 0),
(101075, 'DataItemId.SolarPauxSolarIrradianceNOCT', 1, 49000, 29000, NULL, 0),
(101076, 'DataItemId.SolarPauxDeratingFactor', 1, 0, 0, NULL, 0),
(101077, 'DataItemId.SolarPauxPmax', 1, 15000, 7000, NULL, 0),
(101078, 'DataItemId.SolarPauxPanelSurfaceShape', 1, 6000, 2000, NULL, 0),
(101079, 'DataItemId.SolarPauxOperationTime', 1, 0, 0, NULL, 0),
(101080, 'DataItemId.SolarPauxInverterEfficiency', 1, 0, 0, NULL, 0),
(101170, 'DataIndices.TechGlobalParaId_PF_Gas_Comp_Temp_After_Cooling', 1, 17000, 8010, NULL, 0),
(101171, 'DataIndices.TechGlobalParaId_PF_Gas_Comp_Temp_After_Cooling_with_Dewpoint', 1, 17000, 8010, NULL, 0),
(101172, 'DataIndices.TechGlobalParaId_PF_Scrubber_Liquid_Density', 1, 38000, 21030, NULL, 0),
(101173, 'DataIndices.TechGlobalParaId_PF_Corrosion_Allowance', 1, 1000, 1070, NULL, 0),
(101174, 'DataIndices.TechGlobalParaId_PF_Design_Pressure_Factor', 1, 0, 0, NULL, 0),
(101175, 'DataIndices.TechGlobalParaId_PF_Minimum_Design_Pressure', 1, 19000, 10020, NULL, 0),
(101176, 'DataIndices.TechGlobalParaId_PF_Scrubber_Minimum_Diameter', 1, 1000, 1040, NULL, 0),
(101177, 'DataIndices.TechGlobalParaId_PF_Scrubber_Minimum_Length', 1, 1000, 1040, NULL, 0),
(101178, 'DataIndices.TechGlobalParaId_PF_Allowable_Stress', 1, 19000, 10020, NULL, 0),
(101179, 'DataIndices.TechGlobalParaId_PF_Joint_Efficiency', 1, 0, 0, NULL, 0),
(101180, 'DataIndices.TechGlobalParaId_PF_Steel_Density', 1, 38000, 21030, NULL, 0),
(101181, 'DataIndices.TechGlobalParaId_PF_Vessel_Weight_Factor', 1, 0, 0, NULL, 0),
(101182, 'DataIndices.TechGlobalParaId_PF_Scrubber_Length_Diameter_Ratio', 1, 0, 0, NULL, 0),
(101191, 'CostDataItems.MaterialUnitRateDrillingRigLocatedOn', 1, 0, 0, NULL, 0),
(101192, 'CostDataItems.MaterialUnitRateDrillingRigRemoved', 1, 0, 0, NULL, 0),
(101206, 'CostDataItems.ConversionUnitRateEngineeringLabourDesign', 1, 0, 0, NULL, 0),
(101207, 'CostDataItems.UnitRateSemiSubmersibleDesignPerDay', 1, 0, 0, NULL, 0),
(101208, 'CostDataItems.ConversionUnitRateProjectsAndPlanningSupport', 1, 0, 0, NULL, 0),
(101209, 'CostDataItems.UnitRateSemisubProjectManagement', 1, 0, 0, NULL, 0),
(101214, 'TechnicalDataItems.DrillingWorkoverUpgrade', 1, 0, 0, NULL, 0),
(101215, 'TechnicalDataItems.DrillingOnlyWorkoverUpgrade', 1, 0, 0, NULL, 0),
(101223, 'PipelineStationCivilsDataItems.UtilityFuelGasItem', 1, 95000, 63010, NULL, 0),
(101224, 'PipelineStationCivilsDataItems.UtilityReliefFlareItem', 1, 95000, 63010, NULL, 0),
(101225, 'PipelineStationCivilsDataItems.UtilityClosedDrainItem', 1, 95000, 63010, NULL, 0),
(101226, 'PipelineStationCivilsDataItems.UtilityOpenDrainItem', 1, 95000, 63010, NULL, 0),
(101227, 'PipelineStationCivilsDataItems.UtilityInstAndPlantAirItem', 1, 95000, 63010, NULL, 0),
(101228, 'PipelineStationCivilsDataItems.UtilityDieselStorageItem', 1, 95000, 63010, NULL, 0),
(101234, 'Tables.PROJECTSCHEDULING', NULL, 0, 0, 'TsActivityFields', 0),
(101235, 'TechnicalGlobalDataItems.DrillingRigWeightToRemove', 1, 13000, 4010, NULL, 0),
(101236, 'TechnicalGlobalDataItems.RiserWeightPerRiser', 1, 13000, 4010, NULL, 0),
(102042, 'TabSENewBuildExtremeSeaExtraWeight.tableNumber', NULL, 0, 0, 'TabSENewBuildExtremeSeaExtraWeight', 0),
(102043, 'TabSENewBuildHullWeight.tableNumber', NULL, 0, 0, 'TabSENewBuildHullWeight', 0),
(102111, 'tabSEConversionItems.tableNumber', NULL, 0, 0, 'tabSEConversionItems', 0),
(102117, 'tabSEScrapWeights.tableNumber', NULL, 0, 0, 'tabSEScrapWeights', 0),
(102760, 'PFControlAndCommunicationsTables.ManifoldMassBLC', NULL, 0, 0, 'tblPFManifoldMassBLC', 0),
(102761, 'PFControlAndCommunicationsTables.ManifoldMassCCS', NULL, 0, 0, 'tblPFManifoldMassBLC', 0),
(102762, 'PFControlAndCommunicationsTables.ManifoldMassDCS', NULL, 0, 0, 'tblPFManifoldMassBLC', 0),
(102763, 'PFControlAndCommunicationsTables.ProdStationMassBLC', NULL, 0, 0, 'tblPFManifoldMassBLC', 0),
(102764, 'PFControlAndCommunicationsTables.ProdStationMassCCS', NULL, 0, 0, 'tblPFManifoldMassBLC', 0),
(102765, 'PFControlAndCommunicationsTables.ProdStationMassDCS', NULL, 0, 0, 'tblPFManifoldMassBLC', 0),
(102766, 'TablPFCommunicationMass.MicrowaveAndCommunications_kg', 1, 0, 0, NULL, 0),
(102767, 'TablPFCommunicationMass.CCSAndOTEL_kg', 1, 0, 0, NULL, 0),
(102768, 'TablPFCommunicationMass.MicrowaveUnitWithoutAntennaAndDish_kg', 1, 0, 0, NULL, 0),
(102769, 'TablPFCommunicationMass.MicrowaveUnit_kg', 1, 0, 0, NULL, 0),
(102770, 'TablPFCommunicationMass.AntennaAndDish_kg', 1, 0, 0, NULL, 0),
(102771, 'TablPFCommunicationMass.SatelliteUnit_kg', 1, 0, 0, NULL, 0),
(109011, 'Master._CT_SEMI_CONVERSION_LOOKUP', NULL, 0, 0, 'QMA_OE_MOORING', 0),
(123400, 'DataItem123400', NULL, 0, 0, 'tblSEScheduleNew', 0),
(123600, 'DataItem123600', NULL, 0, 0, 'tblSEScheduleNew', 0),
(131000, 'DataItem131000', NULL, 0, 0, NULL, 0),
(300100, 'DataItem300100', NULL, 0, 0, 'DataItem300100', 0),
(300200, 'DataItem300200', NULL, 0, 0, 'DataItem300200', 0),
(300300, 'DataItem300300', NULL, 0, 0, 'DataItem300300', 0),
(300400, 'DataItem300400', NULL, 0, 0, 'DataItem300400', 0),
(300500, 'DataItem300500', NULL, 0, 0, 'DataItem300500', 0),
(501670, 'DataItem501670', NULL, 0, 0, NULL, 0),
(614000, 'DataItem614000', NULL, 0, 0, 'TabTFControlCommPowerDemand', 0),
(616880, 'DataItem616880', 1, 0, 0, NULL, 0),
(617180, 'DataItem617180', 1, 0, 0, NULL, 0),
(622420, 'PFControlAndCommunicationsTables.PowerDemand', NULL, 0, 0, 'TabPRControlCommPowerDemand', 0),
(622450, 'TabPRPowerDistribution.PowerRatings__MW', NULL, 0, 0, 'TabPRPowerDistribution', 0),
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
(30104700, 'DataItem30104700', NULL, 0, 0, NULL, 0);
UPDATE TechnicalData SET DataValue = 350, UnitTypeID = 22000, UnitID = 6030 WHERE enumName = 'OffshoreOnstreamDays';
UPDATE TechnicalData SET DataValue = 350, UnitTypeID = 22000, UnitID = 6030 WHERE enumName = 'OnshoreOnstreamDays';
UPDATE TechnicalData SET DataValue = 120, UnitTypeID = 1000, UnitID = 1000 WHERE enumName = 'DrillingRigDepthLimit';
CREATE TABLE CollapseFactorPerMaterialMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO CollapseFactorPerMaterialMeta VALUES
(102008, 'ClassDMetalPipe', 'ClassDMetalPipe', 0, 0, 3, 0),
(102009, 'LinedSuperDuplexMetalPipe', 'LinedSuperDuplexMetalPipe', 0, 0, 3, 0),
(30104601, 'equationId', 'equationId', 19000, 10010, 3, 0),
(30104621, 'Lined6316SMetalPipe', 'Lined6316SMetalPipe', 0, 0, 3, 0),
(30104631, 'Lined825AlloyMetalPipe', 'Lined825AlloyMetalPipe', 0, 0, 3, 0),
(30104641, 'LinedDuplexMetalPipe', 'LinedDuplexMetalPipe', 0, 0, 3, 0),
(30104651, 'LinedCRAMetalPipe', 'LinedCRAMetalPipe', 0, 0, 3, 0),
(30104671, 'GradeX65MetalPipe', 'GradeX65MetalPipe', 0, 0, 3, 0),
(30104681, 'GradeX70MetalPipe', 'GradeX70MetalPipe', 0, 0, 3, 0),
(30104691, 'GradeX80MetalPipe', 'GradeX80MetalPipe', 0, 0, 3, 0);
CREATE TABLE CollapseFactorPerMaterial (LookUpRowID INT, [ClassDMetalPipe] DOUBLE, [LinedSuperDuplexMetalPipe] DOUBLE, [equationId] DOUBLE, [Lined6316SMetalPipe] DOUBLE, [Lined825AlloyMetalPipe] DOUBLE, [LinedDuplexMetalPipe] DOUBLE, [LinedCRAMetalPipe] DOUBLE, [GradeX65MetalPipe] DOUBLE, [GradeX70MetalPipe] DOUBLE, [GradeX80MetalPipe] DOUBLE);
INSERT INTO CollapseFactorPerMaterial VALUES
(1, 1, 1, 0, 1, 1, 1, 1, 1, 1, 1),
(2, 1, 1, 1000000, 1, 1, 1, 1, 1, 1, 1);
CREATE TABLE DataItem300100Meta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO DataItem300100Meta VALUES
(5030101, 'diameterColumn_5030101', 'diameterColumn_5030101', 1000, 1070, 3, 0),
(5030110, 'diameterColumn_5030110', 'diameterColumn_5030110', 1000, 1070, 3, 0),
(5030111, 'lowerDepthColumn_5030111', 'lowerDepthColumn_5030111', 48000, 27010, 3, 0),
(5030115, 'diameterColumn_5030115', 'diameterColumn_5030115', 1000, 1070, 3, 0),
(5030120, 'lowerDepthColumn_5030120', 'lowerDepthColumn_5030120', 48000, 27010, 3, 0),
(5030121, 'lowerDepthColumn_5030121', 'lowerDepthColumn_5030121', 48000, 27010, 3, 0),
(5030125, 'lowerDepthColumn_5030125', 'lowerDepthColumn_5030125', 48000, 27010, 3, 0),
(5030130, 'lowerDepthColumn_5030130', 'lowerDepthColumn_5030130', 48000, 27010, 3, 0),
(5030131, 'lowerDepthColumn_5030131', 'lowerDepthColumn_5030131', 48000, 27010, 3, 0),
(5030135, 'lowerDepthColumn_5030135', 'lowerDepthColumn_5030135', 48000, 27010, 3, 0),
(5030136, 'diameterColumn_5030136', 'diameterColumn_5030136', 1000, 1070, 3, 0),
(5030140, 'lowerDepthColumn_5030140', 'lowerDepthColumn_5030140', 48000, 27010, 3, 0),
(5030141, 'lowerDepthColumn_5030141', 'lowerDepthColumn_5030141', 48000, 27010, 3, 0),
(5030145, 'lowerDepthColumn_5030145', 'lowerDepthColumn_5030145', 48000, 27010, 3, 0),
(5030146, 'lowerDepthColumn_5030146', 'lowerDepthColumn_5030146', 48000, 27010, 3, 0),
(5030150, 'lowerDepthColumn_5030150', 'lowerDepthColumn_5030150', 48000, 27010, 3, 0),
(5030151, 'lowerDepthColumn_5030151', 'lowerDepthColumn_5030151', 48000, 27010, 3, 0),
(5030155, 'lowerDepthColumn_5030155', 'lowerDepthColumn_5030155', 48000, 27010, 3, 0),
(5030156, 'lowerDepthColumn_5030156', 'lowerDepthColumn_5030156', 48000, 27010, 3, 0),
(5030160, 'lowerDepthColumn_5030160', 'lowerDepthColumn_5030160', 48000, 27010, 3, 0),
(5030161, 'lowerDepthColumn_5030161', 'lowerDepthColumn_5030161', 48000, 27010, 3, 0),
(5030165, 'lowerDepthColumn_5030165', 'lowerDepthColumn_5030165', 48000, 27010, 3, 0),
(5030166, 'lowerDepthColumn_5030166', 'lowerDepthColumn_5030166', 48000, 27010, 3, 0),
(5030170, 'lowerDepthColumn_5030170', 'lowerDepthColumn_5030170', 48000, 27010, 3, 0),
(5030171, 'lowerDepthColumn_5030171', 'lowerDepthColumn_5030171', 48000, 27010, 3, 0),
(5030175, 'lowerDepthColumn_5030175', 'lowerDepthColumn_5030175', 48000, 27010, 3, 0),
(5030176, 'lowerDepthColumn_5030176', 'lowerDepthColumn_5030176', 48000, 27010, 3, 0),
(5030180, 'lowerDepthColumn_5030180', 'lowerDepthColumn_5030180', 48000, 27010, 3, 0),
(5030181, 'lowerDepthColumn_5030181', 'lowerDepthColumn_5030181', 48000, 27010, 3, 0),
(5030185, 'lowerDepthColumn_5030185', 'lowerDepthColumn_5030185', 48000, 27010, 3, 0),
(5030186, 'lowerDepthColumn_5030186', 'lowerDepthColumn_5030186', 48000, 27010, 3, 0),
(5030190, 'lowerDepthColumn_5030190', 'lowerDepthColumn_5030190', 48000, 27010, 3, 0),
(5030191, 'upperDepthColumn_5030191', 'upperDepthColumn_5030191', 48000, 27010, 3, 0),
(5030195, 'lowerDepthColumn_5030195', 'lowerDepthColumn_5030195', 48000, 27010, 3, 0),
(5030196, 'lowerDepthColumn_5030196', 'lowerDepthColumn_5030196', 48000, 27010, 3, 0),
(5030200, 'upperDepthColumn_5030200', 'upperDepthColumn_5030200', 48000, 27010, 3, 0),
(5030205, 'upperDepthColumn_5030205', 'upperDepthColumn_5030205', 48000, 27010, 3, 0),
(5030206, 'lowerDepthColumn_5030206', 'lowerDepthColumn_5030206', 48000, 27010, 3, 0),
(5030216, 'lowerDepthColumn_5030216', 'lowerDepthColumn_5030216', 48000, 27010, 3, 0),
(5030217, 'diameterColumn_5030217', 'diameterColumn_5030217', 1000, 1070, 3, 0),
(5030226, 'upperDepthColumn_5030226', 'upperDepthColumn_5030226', 48000, 27010, 3, 0),
(5030227, 'lowerDepthColumn_5030227', 'lowerDepthColumn_5030227', 48000, 27010, 3, 0),
(5030237, 'lowerDepthColumn_5030237', 'lowerDepthColumn_5030237', 48000, 27010, 3, 0),
(5030247, 'lowerDepthColumn_5030247', 'lowerDepthColumn_5030247', 48000, 27010, 3, 0),
(5030257, 'lowerDepthColumn_5030257', 'lowerDepthColumn_5030257', 48000, 27010, 3, 0),
(5030267, 'lowerDepthColumn_5030267', 'lowerDepthColumn_5030267', 48000, 27010, 3, 0),
(5030277, 'lowerDepthColumn_5030277', 'lowerDepthColumn_5030277', 48000, 27010, 3, 0),
(5030287, 'lowerDepthColumn_5030287', 'lowerDepthColumn_5030287', 48000, 27010, 3, 0),
(5030297, 'lowerDepthColumn_5030297', 'lowerDepthColumn_5030297', 48000, 27010, 3, 0),
(5030307, 'upperDepthColumn_5030307', 'upperDepthColumn_5030307', 48000, 27010, 3, 0);
CREATE TABLE DataItem300100 (LookUpRowID INT, [diameterColumn_5030101] DOUBLE, [diameterColumn_5030110] DOUBLE, [lowerDepthColumn_5030111] DOUBLE, [diameterColumn_5030115] DOUBLE, [lowerDepthColumn_5030120] DOUBLE, [lowerDepthColumn_5030121] DOUBLE, [lowerDepthColumn_5030125] DOUBLE, [lowerDepthColumn_5030130] DOUBLE, [lowerDepthColumn_5030131] DOUBLE, [lowerDepthColumn_5030135] DOUBLE, [diameterColumn_5030136] DOUBLE, [lowerDepthColumn_5030140] DOUBLE, [lowerDepthColumn_5030141] DOUBLE, [lowerDepthColumn_5030145] DOUBLE, [lowerDepthColumn_5030146] DOUBLE, [lowerDepthColumn_5030150] DOUBLE, [lowerDepthColumn_5030151] DOUBLE, [lowerDepthColumn_5030155] DOUBLE, [lowerDepthColumn_5030156] DOUBLE, [lowerDepthColumn_5030160] DOUBLE, [lowerDepthColumn_5030161] DOUBLE, [lowerDepthColumn_5030165] DOUBLE, [lowerDepthColumn_5030166] DOUBLE, [lowerDepthColumn_5030170] DOUBLE, [lowerDepthColumn_5030171] DOUBLE, [lowerDepthColumn_5030175] DOUBLE, [lowerDepthColumn_5030176] DOUBLE, [lowerDepthColumn_5030180] DOUBLE, [lowerDepthColumn_5030181] DOUBLE, [lowerDepthColumn_5030185] DOUBLE, [lowerDepthColumn_5030186] DOUBLE, [lowerDepthColumn_5030190] DOUBLE, [upperDepthColumn_5030191] DOUBLE, [lowerDepthColumn_5030195] DOUBLE, [lowerDepthColumn_5030196] DOUBLE, [upperDepthColumn_5030200] DOUBLE, [upperDepthColumn_5030205] DOUBLE, [lowerDepthColumn_5030206] DOUBLE, [lowerDepthColumn_5030216] DOUBLE, [diameterColumn_5030217] DOUBLE, [upperDepthColumn_5030226] DOUBLE, [lowerDepthColumn_5030227] DOUBLE, [lowerDepthColumn_5030237] DOUBLE, [lowerDepthColumn_5030247] DOUBLE, [lowerDepthColumn_5030257] DOUBLE, [lowerDepthColumn_5030267] DOUBLE, [lowerDepthColumn_5030277] DOUBLE, [lowerDepthColumn_5030287] DOUBLE, [lowerDepthColumn_5030297] DOUBLE, [upperDepthColumn_5030307] DOUBLE);
INSERT INTO DataItem300100 VALUES
(1, 0, 0, 1, 0, 1, 1, 1, 1, 1, 1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1),
(2, 1000000, 1000000, 1, 1000000, 1, 1, 1, 1, 1, 1, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1);
CREATE TABLE DataItem300200Meta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO DataItem300200Meta VALUES
(5030101, 'diameterColumn_5030101', 'diameterColumn_5030101', 1000, 1070, 3, 0),
(5030110, 'diameterColumn_5030110', 'diameterColumn_5030110', 1000, 1070, 3, 0),
(5030111, 'lowerDepthColumn_5030111', 'lowerDepthColumn_5030111', 48000, 27010, 3, 0),
(5030115, 'diameterColumn_5030115', 'diameterColumn_5030115', 1000, 1070, 3, 0),
(5030120, 'lowerDepthColumn_5030120', 'lowerDepthColumn_5030120', 48000, 27010, 3, 0),
(5030121, 'lowerDepthColumn_5030121', 'lowerDepthColumn_5030121', 48000, 27010, 3, 0),
(5030125, 'lowerDepthColumn_5030125', 'lowerDepthColumn_5030125', 48000, 27010, 3, 0),
(5030130, 'lowerDepthColumn_5030130', 'lowerDepthColumn_5030130', 48000, 27010, 3, 0),
(5030131, 'lowerDepthColumn_5030131', 'lowerDepthColumn_5030131', 48000, 27010, 3, 0),
(5030135, 'lowerDepthColumn_5030135', 'lowerDepthColumn_5030135', 48000, 27010, 3, 0),
(5030136, 'diameterColumn_5030136', 'diameterColumn_5030136', 1000, 1070, 3, 0),
(5030140, 'lowerDepthColumn_5030140', 'lowerDepthColumn_5030140', 48000, 27010, 3, 0),
(5030141, 'lowerDepthColumn_5030141', 'lowerDepthColumn_5030141', 48000, 27010, 3, 0),
(5030145, 'lowerDepthColumn_5030145', 'lowerDepthColumn_5030145', 48000, 27010, 3, 0),
(5030146, 'lowerDepthColumn_5030146', 'lowerDepthColumn_5030146', 48000, 27010, 3, 0),
(5030150, 'lowerDepthColumn_5030150', 'lowerDepthColumn_5030150', 48000, 27010, 3, 0),
(5030151, 'lowerDepthColumn_5030151', 'lowerDepthColumn_5030151', 48000, 27010, 3, 0),
(5030155, 'lowerDepthColumn_5030155', 'lowerDepthColumn_5030155', 48000, 27010, 3, 0),
(5030156, 'lowerDepthColumn_5030156', 'lowerDepthColumn_5030156', 48000, 27010, 3, 0),
(5030160, 'lowerDepthColumn_5030160', 'lowerDepthColumn_5030160', 48000, 27010, 3, 0),
(5030161, 'lowerDepthColumn_5030161', 'lowerDepthColumn_5030161', 48000, 27010, 3, 0),
(5030165, 'lowerDepthColumn_5030165', 'lowerDepthColumn_5030165', 48000, 27010, 3, 0),
(5030166, 'lowerDepthColumn_5030166', 'lowerDepthColumn_5030166', 48000, 27010, 3, 0),
(5030170, 'lowerDepthColumn_5030170', 'lowerDepthColumn_5030170', 48000, 27010, 3, 0),
(5030171, 'lowerDepthColumn_5030171', 'lowerDepthColumn_5030171', 48000, 27010, 3, 0),
(5030175, 'lowerDepthColumn_5030175', 'lowerDepthColumn_5030175', 48000, 27010, 3, 0),
(5030176, 'lowerDepthColumn_5030176', 'lowerDepthColumn_5030176', 48000, 27010, 3, 0),
(5030180, 'lowerDepthColumn_5030180', 'lowerDepthColumn_5030180', 48000, 27010, 3, 0),
(5030181, 'lowerDepthColumn_5030181', 'lowerDepthColumn_5030181', 48000, 27010, 3, 0),
(5030185, 'lowerDepthColumn_5030185', 'lowerDepthColumn_5030185', 48000, 27010, 3, 0),
(5030186, 'lowerDepthColumn_5030186', 'lowerDepthColumn_5030186', 48000, 27010, 3, 0),
(5030190, 'lowerDepthColumn_5030190', 'lowerDepthColumn_5030190', 48000, 27010, 3, 0),
(5030191, 'upperDepthColumn_5030191', 'upperDepthColumn_5030191', 48000, 27010, 3, 0),
(5030195, 'lowerDepthColumn_5030195', 'lowerDepthColumn_5030195', 48000, 27010, 3, 0),
(5030196, 'lowerDepthColumn_5030196', 'lowerDepthColumn_5030196', 48000, 27010, 3, 0),
(5030200, 'upperDepthColumn_5030200', 'upperDepthColumn_5030200', 48000, 27010, 3, 0),
(5030205, 'upperDepthColumn_5030205', 'upperDepthColumn_5030205', 48000, 27010, 3, 0),
(5030206, 'lowerDepthColumn_5030206', 'lowerDepthColumn_5030206', 48000, 27010, 3, 0),
(5030216, 'lowerDepthColumn_5030216', 'lowerDepthColumn_5030216', 48000, 27010, 3, 0),
(5030217, 'diameterColumn_5030217', 'diameterColumn_5030217', 1000, 1070, 3, 0),
(5030226, 'upperDepthColumn_5030226', 'upperDepthColumn_5030226', 48000, 27010, 3, 0),
(5030227, 'lowerDepthColumn_5030227', 'lowerDepthColumn_5030227', 48000, 27010, 3, 0),
(5030237, 'lowerDepthColumn_5030237', 'lowerDepthColumn_5030237', 48000, 27010, 3, 0),
(5030247, 'lowerDepthColumn_5030247', 'lowerDepthColumn_5030247', 48000, 27010, 3, 0),
(5030257, 'lowerDepthColumn_5030257', 'lowerDepthColumn_5030257', 48000, 27010, 3, 0),
(5030267, 'lowerDepthColumn_5030267', 'lowerDepthColumn_5030267', 48000, 27010, 3, 0),
(5030277, 'lowerDepthColumn_5030277', 'lowerDepthColumn_5030277', 48000, 27010, 3, 0),
(5030287, 'lowerDepthColumn_5030287', 'lowerDepthColumn_5030287', 48000, 27010, 3, 0),
(5030297, 'lowerDepthColumn_5030297', 'lowerDepthColumn_5030297', 48000, 27010, 3, 0),
(5030307, 'upperDepthColumn_5030307', 'upperDepthColumn_5030307', 48000, 27010, 3, 0);
CREATE TABLE DataItem300200 (LookUpRowID INT, [diameterColumn_5030101] DOUBLE, [diameterColumn_5030110] DOUBLE, [lowerDepthColumn_5030111] DOUBLE, [diameterColumn_5030115] DOUBLE, [lowerDepthColumn_5030120] DOUBLE, [lowerDepthColumn_5030121] DOUBLE, [lowerDepthColumn_5030125] DOUBLE, [lowerDepthColumn_5030130] DOUBLE, [lowerDepthColumn_5030131] DOUBLE, [lowerDepthColumn_5030135] DOUBLE, [diameterColumn_5030136] DOUBLE, [lowerDepthColumn_5030140] DOUBLE, [lowerDepthColumn_5030141] DOUBLE, [lowerDepthColumn_5030145] DOUBLE, [lowerDepthColumn_5030146] DOUBLE, [lowerDepthColumn_5030150] DOUBLE, [lowerDepthColumn_5030151] DOUBLE, [lowerDepthColumn_5030155] DOUBLE, [lowerDepthColumn_5030156] DOUBLE, [lowerDepthColumn_5030160] DOUBLE, [lowerDepthColumn_5030161] DOUBLE, [lowerDepthColumn_5030165] DOUBLE, [lowerDepthColumn_5030166] DOUBLE, [lowerDepthColumn_5030170] DOUBLE, [lowerDepthColumn_5030171] DOUBLE, [lowerDepthColumn_5030175] DOUBLE, [lowerDepthColumn_5030176] DOUBLE, [lowerDepthColumn_5030180] DOUBLE, [lowerDepthColumn_5030181] DOUBLE, [lowerDepthColumn_5030185] DOUBLE, [lowerDepthColumn_5030186] DOUBLE, [lowerDepthColumn_5030190] DOUBLE, [upperDepthColumn_5030191] DOUBLE, [lowerDepthColumn_5030195] DOUBLE, [lowerDepthColumn_5030196] DOUBLE, [upperDepthColumn_5030200] DOUBLE, [upperDepthColumn_5030205] DOUBLE, [lowerDepthColumn_5030206] DOUBLE, [lowerDepthColumn_5030216] DOUBLE, [diameterColumn_5030217] DOUBLE, [upperDepthColumn_5030226] DOUBLE, [lowerDepthColumn_5030227] DOUBLE, [lowerDepthColumn_5030237] DOUBLE, [lowerDepthColumn_5030247] DOUBLE, [lowerDepthColumn_5030257] DOUBLE, [lowerDepthColumn_5030267] DOUBLE, [lowerDepthColumn_5030277] DOUBLE, [lowerDepthColumn_5030287] DOUBLE, [lowerDepthColumn_5030297] DOUBLE, [upperDepthColumn_5030307] DOUBLE);
INSERT INTO DataItem300200 VALUES
(1, 0, 0, 1, 0, 1, 1, 1, 1, 1, 1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1),
(2, 1000000, 1000000, 1, 1000000, 1, 1, 1, 1, 1, 1, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1);
CREATE TABLE DataItem300300Meta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO DataItem300300Meta VALUES
(5030101, 'diameterColumn_5030101', 'diameterColumn_5030101', 1000, 1070, 3, 0),
(5030110, 'diameterColumn_5030110', 'diameterColumn_5030110', 1000, 1070, 3, 0),
(5030111, 'lowerDepthColumn_5030111', 'lowerDepthColumn_5030111', 48000, 27010, 3, 0),
(5030115, 'diameterColumn_5030115', 'diameterColumn_5030115', 1000, 1070, 3, 0),
(5030120, 'lowerDepthColumn_5030120', 'lowerDepthColumn_5030120', 48000, 27010, 3, 0),
(5030121, 'lowerDepthColumn_5030121', 'lowerDepthColumn_5030121', 48000, 27010, 3, 0),
(5030125, 'lowerDepthColumn_5030125', 'lowerDepthColumn_5030125', 48000, 27010, 3, 0),
(5030130, 'lowerDepthColumn_5030130', 'lowerDepthColumn_5030130', 48000, 27010, 3, 0),
(5030131, 'lowerDepthColumn_5030131', 'lowerDepthColumn_5030131', 48000, 27010, 3, 0),
(5030135, 'lowerDepthColumn_5030135', 'lowerDepthColumn_5030135', 48000, 27010, 3, 0),
(5030136, 'diameterColumn_5030136', 'diameterColumn_5030136', 1000, 1070, 3, 0),
(5030140, 'lowerDepthColumn_5030140', 'lowerDepthColumn_5030140', 48000, 27010, 3, 0),
(5030141, 'lowerDepthColumn_5030141', 'lowerDepthColumn_5030141', 48000, 27010, 3, 0),
(5030145, 'lowerDepthColumn_5030145', 'lowerDepthColumn_5030145', 48000, 27010, 3, 0),
(5030146, 'lowerDepthColumn_5030146', 'lowerDepthColumn_5030146', 48000, 27010, 3, 0),
(5030150, 'lowerDepthColumn_5030150', 'lowerDepthColumn_5030150', 48000, 27010, 3, 0),
(5030151, 'lowerDepthColumn_5030151', 'lowerDepthColumn_5030151', 48000, 27010, 3, 0),
(5030155, 'lowerDepthColumn_5030155', 'lowerDepthColumn_5030155', 48000, 27010, 3, 0),
(5030156, 'lowerDepthColumn_5030156', 'lowerDepthColumn_5030156', 48000, 27010, 3, 0),
(5030160, 'lowerDepthColumn_5030160', 'lowerDepthColumn_5030160', 48000, 27010, 3, 0),
(5030161, 'lowerDepthColumn_5030161', 'lowerDepthColumn_5030161', 48000, 27010, 3, 0),
(5030165, 'lowerDepthColumn_5030165', 'lowerDepthColumn_5030165', 48000, 27010, 3, 0),
(5030166, 'lowerDepthColumn_5030166', 'lowerDepthColumn_5030166', 48000, 27010, 3, 0),
(5030170, 'lowerDepthColumn_5030170', 'lowerDepthColumn_5030170', 48000, 27010, 3, 0),
(5030171, 'lowerDepthColumn_5030171', 'lowerDepthColumn_5030171', 48000, 27010, 3, 0),
(5030175, 'lowerDepthColumn_5030175', 'lowerDepthColumn_5030175', 48000, 27010, 3, 0),
(5030176, 'lowerDepthColumn_5030176', 'lowerDepthColumn_5030176', 48000, 27010, 3, 0),
(5030180, 'lowerDepthColumn_5030180', 'lowerDepthColumn_5030180', 48000, 27010, 3, 0),
(5030181, 'lowerDepthColumn_5030181', 'lowerDepthColumn_5030181', 48000, 27010, 3, 0),
(5030185, 'lowerDepthColumn_5030185', 'lowerDepthColumn_5030185', 48000, 27010, 3, 0),
(5030186, 'lowerDepthColumn_5030186', 'lowerDepthColumn_5030186', 48000, 27010, 3, 0),
(5030190, 'lowerDepthColumn_5030190', 'lowerDepthColumn_5030190', 48000, 27010, 3, 0),
(5030191, 'upperDepthColumn_5030191', 'upperDepthColumn_5030191', 48000, 27010, 3, 0),
(5030195, 'lowerDepthColumn_5030195', 'lowerDepthColumn_5030195', 48000, 27010, 3, 0),
(5030196, 'lowerDepthColumn_5030196', 'lowerDepthColumn_5030196', 48000, 27010, 3, 0),
(5030200, 'upperDepthColumn_5030200', 'upperDepthColumn_5030200', 48000, 27010, 3, 0),
(5030205, 'upperDepthColumn_5030205', 'upperDepthColumn_5030205', 48000, 27010, 3, 0),
(5030206, 'lowerDepthColumn_5030206', 'lowerDepthColumn_5030206', 48000, 27010, 3, 0),
(5030216, 'lowerDepthColumn_5030216', 'lowerDepthColumn_5030216', 48000, 27010, 3, 0),
(5030217, 'diameterColumn_5030217', 'diameterColumn_5030217', 1000, 1070, 3, 0),
(5030226, 'upperDepthColumn_5030226', 'upperDepthColumn_5030226', 48000, 27010, 3, 0),
(5030227, 'lowerDepthColumn_5030227', 'lowerDepthColumn_5030227', 48000, 27010, 3, 0),
(5030237, 'lowerDepthColumn_5030237', 'lowerDepthColumn_5030237', 48000, 27010, 3, 0),
(5030247, 'lowerDepthColumn_5030247', 'lowerDepthColumn_5030247', 48000, 27010, 3, 0),
(5030257, 'lowerDepthColumn_5030257', 'lowerDepthColumn_5030257', 48000, 27010, 3, 0),
(5030267, 'lowerDepthColumn_5030267', 'lowerDepthColumn_5030267', 48000, 27010, 3, 0),
(5030277, 'lowerDepthColumn_5030277', 'lowerDepthColumn_5030277', 48000, 27010, 3, 0),
(5030287, 'lowerDepthColumn_5030287', 'lowerDepthColumn_5030287', 48000, 27010, 3, 0),
(5030297, 'lowerDepthColumn_5030297', 'lowerDepthColumn_5030297', 48000, 27010, 3, 0),
(5030307, 'upperDepthColumn_5030307', 'upperDepthColumn_5030307', 48000, 27010, 3, 0);
CREATE TABLE DataItem300300 (LookUpRowID INT, [diameterColumn_5030101] DOUBLE, [diameterColumn_5030110] DOUBLE, [lowerDepthColumn_5030111] DOUBLE, [diameterColumn_5030115] DOUBLE, [lowerDepthColumn_5030120] DOUBLE, [lowerDepthColumn_5030121] DOUBLE, [lowerDepthColumn_5030125] DOUBLE, [lowerDepthColumn_5030130] DOUBLE, [lowerDepthColumn_5030131] DOUBLE, [lowerDepthColumn_5030135] DOUBLE, [diameterColumn_5030136] DOUBLE, [lowerDepthColumn_5030140] DOUBLE, [lowerDepthColumn_5030141] DOUBLE, [lowerDepthColumn_5030145] DOUBLE, [lowerDepthColumn_5030146] DOUBLE, [lowerDepthColumn_5030150] DOUBLE, [lowerDepthColumn_5030151] DOUBLE, [lowerDepthColumn_5030155] DOUBLE, [lowerDepthColumn_5030156] DOUBLE, [lowerDepthColumn_5030160] DOUBLE, [lowerDepthColumn_5030161] DOUBLE, [lowerDepthColumn_5030165] DOUBLE, [lowerDepthColumn_5030166] DOUBLE, [lowerDepthColumn_5030170] DOUBLE, [lowerDepthColumn_5030171] DOUBLE, [lowerDepthColumn_5030175] DOUBLE, [lowerDepthColumn_5030176] DOUBLE, [lowerDepthColumn_5030180] DOUBLE, [lowerDepthColumn_5030181] DOUBLE, [lowerDepthColumn_5030185] DOUBLE, [lowerDepthColumn_5030186] DOUBLE, [lowerDepthColumn_5030190] DOUBLE, [upperDepthColumn_5030191] DOUBLE, [lowerDepthColumn_5030195] DOUBLE, [lowerDepthColumn_5030196] DOUBLE, [upperDepthColumn_5030200] DOUBLE, [upperDepthColumn_5030205] DOUBLE, [lowerDepthColumn_5030206] DOUBLE, [lowerDepthColumn_5030216] DOUBLE, [diameterColumn_5030217] DOUBLE, [upperDepthColumn_5030226] DOUBLE, [lowerDepthColumn_5030227] DOUBLE, [lowerDepthColumn_5030237] DOUBLE, [lowerDepthColumn_5030247] DOUBLE, [lowerDepthColumn_5030257] DOUBLE, [lowerDepthColumn_5030267] DOUBLE, [lowerDepthColumn_5030277] DOUBLE, [lowerDepthColumn_5030287] DOUBLE, [lowerDepthColumn_5030297] DOUBLE, [upperDepthColumn_5030307] DOUBLE);
INSERT INTO DataItem300300 VALUES
(1, 0, 0, 1, 0, 1, 1, 1, 1, 1, 1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1),
(2, 1000000, 1000000, 1, 1000000, 1, 1, 1, 1, 1, 1, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1);
CREATE TABLE DataItem300400Meta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO DataItem300400Meta VALUES
(5030101, 'diameterColumn_5030101', 'diameterColumn_5030101', 1000, 1070, 3, 0),
(5030110, 'diameterColumn_5030110', 'diameterColumn_5030110', 1000, 1070, 3, 0),
(5030111, 'lowerDepthColumn_5030111', 'lowerDepthColumn_5030111', 48000, 27010, 3, 0),
(5030115, 'diameterColumn_5030115', 'diameterColumn_5030115', 1000, 1070, 3, 0),
(5030120, 'lowerDepthColumn_5030120', 'lowerDepthColumn_5030120', 48000, 27010, 3, 0),
(5030121, 'lowerDepthColumn_5030121', 'lowerDepthColumn_5030121', 48000, 27010, 3, 0),
(5030125, 'lowerDepthColumn_5030125', 'lowerDepthColumn_5030125', 48000, 27010, 3, 0),
(5030130, 'lowerDepthColumn_5030130', 'lowerDepthColumn_5030130', 48000, 27010, 3, 0),
(5030131, 'lowerDepthColumn_5030131', 'lowerDepthColumn_5030131', 48000, 27010, 3, 0),
(5030135, 'lowerDepthColumn_5030135', 'lowerDepthColumn_5030135', 48000, 27010, 3, 0),
(5030136, 'diameterColumn_5030136', 'diameterColumn_5030136', 1000, 1070, 3, 0),
(5030140, 'lowerDepthColumn_5030140', 'lowerDepthColumn_5030140', 48000, 27010, 3, 0),
(5030141, 'lowerDepthColumn_5030141', 'lowerDepthColumn_5030141', 48000, 27010, 3, 0),
(5030145, 'lowerDepthColumn_5030145', 'lowerDepthColumn_5030145', 48000, 27010, 3, 0),
(5030146, 'lowerDepthColumn_5030146', 'lowerDepthColumn_5030146', 48000, 27010, 3, 0),
(5030150, 'lowerDepthColumn_5030150', 'lowerDepthColumn_5030150', 48000, 27010, 3, 0),
(5030151, 'lowerDepthColumn_5030151', 'lowerDepthColumn_5030151', 48000, 27010, 3, 0),
(5030155, 'lowerDepthColumn_5030155', 'lowerDepthColumn_5030155', 48000, 27010, 3, 0),
(5030156, 'lowerDepthColumn_5030156', 'lowerDepthColumn_5030156', 48000, 27010, 3, 0),
(5030160, 'lowerDepthColumn_5030160', 'lowerDepthColumn_5030160', 48000, 27010, 3, 0),
(5030161, 'lowerDepthColumn_5030161', 'lowerDepthColumn_5030161', 48000, 27010, 3, 0),
(5030165, 'lowerDepthColumn_5030165', 'lowerDepthColumn_5030165', 48000, 27010, 3, 0),
(5030166, 'lowerDepthColumn_5030166', 'lowerDepthColumn_5030166', 48000, 27010, 3, 0),
(5030170, 'lowerDepthColumn_5030170', 'lowerDepthColumn_5030170', 48000, 27010, 3, 0),
(5030171, 'lowerDepthColumn_5030171', 'lowerDepthColumn_5030171', 48000, 27010, 3, 0),
(5030175, 'lowerDepthColumn_5030175', 'lowerDepthColumn_5030175', 48000, 27010, 3, 0),
(5030176, 'lowerDepthColumn_5030176', 'lowerDepthColumn_5030176', 48000, 27010, 3, 0),
(5030180, 'lowerDepthColumn_5030180', 'lowerDepthColumn_5030180', 48000, 27010, 3, 0),
(5030181, 'lowerDepthColumn_5030181', 'lowerDepthColumn_5030181', 48000, 27010, 3, 0),
(5030185, 'lowerDepthColumn_5030185', 'lowerDepthColumn_5030185', 48000, 27010, 3, 0),
(5030186, 'lowerDepthColumn_5030186', 'lowerDepthColumn_5030186', 48000, 27010, 3, 0),
(5030190, 'lowerDepthColumn_5030190', 'lowerDepthColumn_5030190', 48000, 27010, 3, 0),
(5030191, 'upperDepthColumn_5030191', 'upperDepthColumn_5030191', 48000, 27010, 3, 0),
(5030195, 'lowerDepthColumn_5030195', 'lowerDepthColumn_5030195', 48000, 27010, 3, 0),
(5030196, 'lowerDepthColumn_5030196', 'lowerDepthColumn_5030196', 48000, 27010, 3, 0),
(5030200, 'upperDepthColumn_5030200', 'upperDepthColumn_5030200', 48000, 27010, 3, 0),
(5030205, 'upperDepthColumn_5030205', 'upperDepthColumn_5030205', 48000, 27010, 3, 0),
(5030206, 'lowerDepthColumn_5030206', 'lowerDepthColumn_5030206', 48000, 27010, 3, 0),
(5030216, 'lowerDepthColumn_5030216', 'lowerDepthColumn_5030216', 48000, 27010, 3, 0),
(5030217, 'diameterColumn_5030217', 'diameterColumn_5030217', 1000, 1070, 3, 0),
(5030226, 'upperDepthColumn_5030226', 'upperDepthColumn_5030226', 48000, 27010, 3, 0),
(5030227, 'lowerDepthColumn_5030227', 'lowerDepthColumn_5030227', 48000, 27010, 3, 0),
(5030237, 'lowerDepthColumn_5030237', 'lowerDepthColumn_5030237', 48000, 27010, 3, 0),
(5030247, 'lowerDepthColumn_5030247', 'lowerDepthColumn_5030247', 48000, 27010, 3, 0),
(5030257, 'lowerDepthColumn_5030257', 'lowerDepthColumn_5030257', 48000, 27010, 3, 0),
(5030267, 'lowerDepthColumn_5030267', 'lowerDepthColumn_5030267', 48000, 27010, 3, 0),
(5030277, 'lowerDepthColumn_5030277', 'lowerDepthColumn_5030277', 48000, 27010, 3, 0),
(5030287, 'lowerDepthColumn_5030287', 'lowerDepthColumn_5030287', 48000, 27010, 3, 0),
(5030297, 'lowerDepthColumn_5030297', 'lowerDepthColumn_5030297', 48000, 27010, 3, 0),
(5030307, 'upperDepthColumn_5030307', 'upperDepthColumn_5030307', 48000, 27010, 3, 0);
CREATE TABLE DataItem300400 (LookUpRowID INT, [diameterColumn_5030101] DOUBLE, [diameterColumn_5030110] DOUBLE, [lowerDepthColumn_5030111] DOUBLE, [diameterColumn_5030115] DOUBLE, [lowerDepthColumn_5030120] DOUBLE, [lowerDepthColumn_5030121] DOUBLE, [lowerDepthColumn_5030125] DOUBLE, [lowerDepthColumn_5030130] DOUBLE, [lowerDepthColumn_5030131] DOUBLE, [lowerDepthColumn_5030135] DOUBLE, [diameterColumn_5030136] DOUBLE, [lowerDepthColumn_5030140] DOUBLE, [lowerDepthColumn_5030141] DOUBLE, [lowerDepthColumn_5030145] DOUBLE, [lowerDepthColumn_5030146] DOUBLE, [lowerDepthColumn_5030150] DOUBLE, [lowerDepthColumn_5030151] DOUBLE, [lowerDepthColumn_5030155] DOUBLE, [lowerDepthColumn_5030156] DOUBLE, [lowerDepthColumn_5030160] DOUBLE, [lowerDepthColumn_5030161] DOUBLE, [lowerDepthColumn_5030165] DOUBLE, [lowerDepthColumn_5030166] DOUBLE, [lowerDepthColumn_5030170] DOUBLE, [lowerDepthColumn_5030171] DOUBLE, [lowerDepthColumn_5030175] DOUBLE, [lowerDepthColumn_5030176] DOUBLE, [lowerDepthColumn_5030180] DOUBLE, [lowerDepthColumn_5030181] DOUBLE, [lowerDepthColumn_5030185] DOUBLE, [lowerDepthColumn_5030186] DOUBLE, [lowerDepthColumn_5030190] DOUBLE, [upperDepthColumn_5030191] DOUBLE, [lowerDepthColumn_5030195] DOUBLE, [lowerDepthColumn_5030196] DOUBLE, [upperDepthColumn_5030200] DOUBLE, [upperDepthColumn_5030205] DOUBLE, [lowerDepthColumn_5030206] DOUBLE, [lowerDepthColumn_5030216] DOUBLE, [diameterColumn_5030217] DOUBLE, [upperDepthColumn_5030226] DOUBLE, [lowerDepthColumn_5030227] DOUBLE, [lowerDepthColumn_5030237] DOUBLE, [lowerDepthColumn_5030247] DOUBLE, [lowerDepthColumn_5030257] DOUBLE, [lowerDepthColumn_5030267] DOUBLE, [lowerDepthColumn_5030277] DOUBLE, [lowerDepthColumn_5030287] DOUBLE, [lowerDepthColumn_5030297] DOUBLE, [upperDepthColumn_5030307] DOUBLE);
INSERT INTO DataItem300400 VALUES
(1, 0, 0, 1, 0, 1, 1, 1, 1, 1, 1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1),
(2, 1000000, 1000000, 1, 1000000, 1, 1, 1, 1, 1, 1, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1);
CREATE TABLE DataItem300500Meta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO DataItem300500Meta VALUES
(5030101, 'diameterColumn_5030101', 'diameterColumn_5030101', 1000, 1070, 3, 0),
(5030110, 'diameterColumn_5030110', 'diameterColumn_5030110', 1000, 1070, 3, 0),
(5030111, 'lowerDepthColumn_5030111', 'lowerDepthColumn_5030111', 48000, 27010, 3, 0),
(5030115, 'diameterColumn_5030115', 'diameterColumn_5030115', 1000, 1070, 3, 0),
(5030120, 'lowerDepthColumn_5030120', 'lowerDepthColumn_5030120', 48000, 27010, 3, 0),
(5030121, 'lowerDepthColumn_5030121', 'lowerDepthColumn_5030121', 48000, 27010, 3, 0),
(5030125, 'lowerDepthColumn_5030125', 'lowerDepthColumn_5030125', 48000, 27010, 3, 0),
(5030130, 'lowerDepthColumn_5030130', 'lowerDepthColumn_5030130', 48000, 27010, 3, 0),
(5030131, 'lowerDepthColumn_5030131', 'lowerDepthColumn_5030131', 48000, 27010, 3, 0),
(5030135, 'lowerDepthColumn_5030135', 'lowerDepthColumn_5030135', 48000, 27010, 3, 0),
(5030136, 'diameterColumn_5030136', 'diameterColumn_5030136', 1000, 1070, 3, 0),
(5030140, 'lowerDepthColumn_5030140', 'lowerDepthColumn_5030140', 48000, 27010, 3, 0),
(5030141, 'lowerDepthColumn_5030141', 'lowerDepthColumn_5030141', 48000, 27010, 3, 0),
(5030145, 'lowerDepthColumn_5030145', 'lowerDepthColumn_5030145', 48000, 27010, 3, 0),
(5030146, 'lowerDepthColumn_5030146', 'lowerDepthColumn_5030146', 48000, 27010, 3, 0),
(5030150, 'lowerDepthColumn_5030150', 'lowerDepthColumn_5030150', 48000, 27010, 3, 0),
(5030151, 'lowerDepthColumn_5030151', 'lowerDepthColumn_5030151', 48000, 27010, 3, 0),
(5030155, 'lowerDepthColumn_5030155', 'lowerDepthColumn_5030155', 48000, 27010, 3, 0),
(5030156, 'lowerDepthColumn_5030156', 'lowerDepthColumn_5030156', 48000, 27010, 3, 0),
(5030160, 'lowerDepthColumn_5030160', 'lowerDepthColumn_5030160', 48000, 27010, 3, 0),
(5030161, 'lowerDepthColumn_5030161', 'lowerDepthColumn_5030161', 48000, 27010, 3, 0),
(5030165, 'lowerDepthColumn_5030165', 'lowerDepthColumn_5030165', 48000, 27010, 3, 0),
(5030166, 'lowerDepthColumn_5030166', 'lowerDepthColumn_5030166', 48000, 27010, 3, 0),
(5030170, 'lowerDepthColumn_5030170', 'lowerDepthColumn_5030170', 48000, 27010, 3, 0),
(5030171, 'lowerDepthColumn_5030171', 'lowerDepthColumn_5030171', 48000, 27010, 3, 0),
(5030175, 'lowerDepthColumn_5030175', 'lowerDepthColumn_5030175', 48000, 27010, 3, 0),
(5030176, 'lowerDepthColumn_5030176', 'lowerDepthColumn_5030176', 48000, 27010, 3, 0),
(5030180, 'lowerDepthColumn_5030180', 'lowerDepthColumn_5030180', 48000, 27010, 3, 0),
(5030181, 'lowerDepthColumn_5030181', 'lowerDepthColumn_5030181', 48000, 27010, 3, 0),
(5030185, 'lowerDepthColumn_5030185', 'lowerDepthColumn_5030185', 48000, 27010, 3, 0),
(5030186, 'lowerDepthColumn_5030186', 'lowerDepthColumn_5030186', 48000, 27010, 3, 0),
(5030190, 'lowerDepthColumn_5030190', 'lowerDepthColumn_5030190', 48000, 27010, 3, 0),
(5030191, 'upperDepthColumn_5030191', 'upperDepthColumn_5030191', 48000, 27010, 3, 0),
(5030195, 'lowerDepthColumn_5030195', 'lowerDepthColumn_5030195', 48000, 27010, 3, 0),
(5030196, 'lowerDepthColumn_5030196', 'lowerDepthColumn_5030196', 48000, 27010, 3, 0),
(5030200, 'upperDepthColumn_5030200', 'upperDepthColumn_5030200', 48000, 27010, 3, 0),
(5030205, 'upperDepthColumn_5030205', 'upperDepthColumn_5030205', 48000, 27010, 3, 0),
(5030206, 'lowerDepthColumn_5030206', 'lowerDepthColumn_5030206', 48000, 27010, 3, 0),
(5030216, 'lowerDepthColumn_5030216', 'lowerDepthColumn_5030216', 48000, 27010, 3, 0),
(5030217, 'diameterColumn_5030217', 'diameterColumn_5030217', 1000, 1070, 3, 0),
(5030226, 'upperDepthColumn_5030226', 'upperDepthColumn_5030226', 48000, 27010, 3, 0),
(5030227, 'lowerDepthColumn_5030227', 'lowerDepthColumn_5030227', 48000, 27010, 3, 0),
(5030237, 'lowerDepthColumn_5030237', 'lowerDepthColumn_5030237', 48000, 27010, 3, 0),
(5030247, 'lowerDepthColumn_5030247', 'lowerDepthColumn_5030247', 48000, 27010, 3, 0),
(5030257, 'lowerDepthColumn_5030257', 'lowerDepthColumn_5030257', 48000, 27010, 3, 0),
(5030267, 'lowerDepthColumn_5030267', 'lowerDepthColumn_5030267', 48000, 27010, 3, 0),
(5030277, 'lowerDepthColumn_5030277', 'lowerDepthColumn_5030277', 48000, 27010, 3, 0),
(5030287, 'lowerDepthColumn_5030287', 'lowerDepthColumn_5030287', 48000, 27010, 3, 0),
(5030297, 'lowerDepthColumn_5030297', 'lowerDepthColumn_5030297', 48000, 27010, 3, 0),
(5030307, 'upperDepthColumn_5030307', 'upperDepthColumn_5030307', 48000, 27010, 3, 0);
CREATE TABLE DataItem300500 (LookUpRowID INT, [diameterColumn_5030101] DOUBLE, [diameterColumn_5030110] DOUBLE, [lowerDepthColumn_5030111] DOUBLE, [diameterColumn_5030115] DOUBLE, [lowerDepthColumn_5030120] DOUBLE, [lowerDepthColumn_5030121] DOUBLE, [lowerDepthColumn_5030125] DOUBLE, [lowerDepthColumn_5030130] DOUBLE, [lowerDepthColumn_5030131] DOUBLE, [lowerDepthColumn_5030135] DOUBLE, [diameterColumn_5030136] DOUBLE, [lowerDepthColumn_5030140] DOUBLE, [lowerDepthColumn_5030141] DOUBLE, [lowerDepthColumn_5030145] DOUBLE, [lowerDepthColumn_5030146] DOUBLE, [lowerDepthColumn_5030150] DOUBLE, [lowerDepthColumn_5030151] DOUBLE, [lowerDepthColumn_5030155] DOUBLE, [lowerDepthColumn_5030156] DOUBLE, [lowerDepthColumn_5030160] DOUBLE, [lowerDepthColumn_5030161] DOUBLE, [lowerDepthColumn_5030165] DOUBLE, [lowerDepthColumn_5030166] DOUBLE, [lowerDepthColumn_5030170] DOUBLE, [lowerDepthColumn_5030171] DOUBLE, [lowerDepthColumn_5030175] DOUBLE, [lowerDepthColumn_5030176] DOUBLE, [lowerDepthColumn_5030180] DOUBLE, [lowerDepthColumn_5030181] DOUBLE, [lowerDepthColumn_5030185] DOUBLE, [lowerDepthColumn_5030186] DOUBLE, [lowerDepthColumn_5030190] DOUBLE, [upperDepthColumn_5030191] DOUBLE, [lowerDepthColumn_5030195] DOUBLE, [lowerDepthColumn_5030196] DOUBLE, [upperDepthColumn_5030200] DOUBLE, [upperDepthColumn_5030205] DOUBLE, [lowerDepthColumn_5030206] DOUBLE, [lowerDepthColumn_5030216] DOUBLE, [diameterColumn_5030217] DOUBLE, [upperDepthColumn_5030226] DOUBLE, [lowerDepthColumn_5030227] DOUBLE, [lowerDepthColumn_5030237] DOUBLE, [lowerDepthColumn_5030247] DOUBLE, [lowerDepthColumn_5030257] DOUBLE, [lowerDepthColumn_5030267] DOUBLE, [lowerDepthColumn_5030277] DOUBLE, [lowerDepthColumn_5030287] DOUBLE, [lowerDepthColumn_5030297] DOUBLE, [upperDepthColumn_5030307] DOUBLE);
INSERT INTO DataItem300500 VALUES
(1, 0, 0, 1, 0, 1, 1, 1, 1, 1, 1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1),
(2, 1000000, 1000000, 1, 1000000, 1, 1, 1, 1, 1, 1, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1);
CREATE TABLE DownloadLinePipeSizeMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO DownloadLinePipeSizeMeta VALUES
(5030160, 'equationId1', 'equationId1', 0, 0, 3, 0),
(5030161, 'equationId2_5030161', 'equationId2_5030161', 0, 0, 3, 0),
(5030169, 'equationId2_5030169', 'equationId2_5030169', 0, 0, 3, 0);
CREATE TABLE DownloadLinePipeSize (LookUpRowID INT, [equationId1] DOUBLE, [equationId2_5030161] DOUBLE, [equationId2_5030169] DOUBLE);
INSERT INTO DownloadLinePipeSize VALUES
(1, 0, 1, 1),
(2, 1000000, 1, 1);
CREATE TABLE ExplorationWellsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO ExplorationWellsMeta VALUES
(1510, 'PlatformDrilling', 'PlatformDrilling', 0, 0, 3, 0),
(1512, 'PlatformWorkover', 'PlatformWorkover', 0, 0, 3, 0),
(2252, 'SubseaDrilling', 'SubseaDrilling', 0, 0, 3, 0),
(2256, 'SubseaWorkover', 'SubseaWorkover', 0, 0, 3, 0),
(502605, 'dataItem_502605', 'dataItem_502605', 22000, 6050, 3, 0),
(502615, 'dataItem_502615', 'dataItem_502615', 22000, 6050, 3, 0),
(502625, 'dataItem_502625', 'dataItem_502625', 22000, 6050, 3, 0),
(502635, 'dataItem_502635', 'dataItem_502635', 22000, 6050, 3, 0),
(502645, 'dataItem_502645', 'dataItem_502645', 22000, 6050, 3, 0),
(502705, 'dataItem_502705', 'dataItem_502705', 22000, 6050, 3, 0),
(502715, 'dataItem_502715', 'dataItem_502715', 22000, 6050, 3, 0),
(502725, 'dataItem_502725', 'dataItem_502725', 22000, 6050, 3, 0),
(502735, 'dataItem_502735', 'dataItem_502735', 22000, 6050, 3, 0),
(502745, 'dataItem_502745', 'dataItem_502745', 22000, 6050, 3, 0),
(502805, 'dataItem_502805', 'dataItem_502805', 22000, 6050, 3, 0),
(502815, 'dataItem_502815', 'dataItem_502815', 22000, 6050, 3, 0),
(502825, 'dataItem_502825', 'dataItem_502825', 22000, 6050, 3, 0),
(502835, 'dataItem_502835', 'dataItem_502835', 22000, 6050, 3, 0),
(502845, 'dataItem_502845', 'dataItem_502845', 22000, 6050, 3, 0),
(502855, 'dataItem_502855', 'dataItem_502855', 22000, 6050, 3, 0),
(502905, 'dataItem_502905', 'dataItem_502905', 22000, 6050, 3, 0),
(502915, 'dataItem_502915', 'dataItem_502915', 22000, 6050, 3, 0),
(502925, 'dataItem_502925', 'dataItem_502925', 22000, 6050, 3, 0),
(502935, 'dataItem_502935', 'dataItem_502935', 22000, 6050, 3, 0),
(502945, 'dataItem_502945', 'dataItem_502945', 22000, 6050, 3, 0),
(502955, 'dataItem_502955', 'dataItem_502955', 22000, 6050, 3, 0);
CREATE TABLE ExplorationWells (LookUpRowID INT, [PlatformDrilling] DOUBLE, [PlatformWorkover] DOUBLE, [SubseaDrilling] DOUBLE, [SubseaWorkover] DOUBLE, [dataItem_502605] DOUBLE, [dataItem_502615] DOUBLE, [dataItem_502625] DOUBLE, [dataItem_502635] DOUBLE, [dataItem_502645] DOUBLE, [dataItem_502705] DOUBLE, [dataItem_502715] DOUBLE, [dataItem_502725] DOUBLE, [dataItem_502735] DOUBLE, [dataItem_502745] DOUBLE, [dataItem_502805] DOUBLE, [dataItem_502815] DOUBLE, [dataItem_502825] DOUBLE, [dataItem_502835] DOUBLE, [dataItem_502845] DOUBLE, [dataItem_502855] DOUBLE, [dataItem_502905] DOUBLE, [dataItem_502915] DOUBLE, [dataItem_502925] DOUBLE, [dataItem_502935] DOUBLE, [dataItem_502945] DOUBLE, [dataItem_502955] DOUBLE);
INSERT INTO ExplorationWells VALUES
(1, 0, 0, 0, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1),
(2, 1000000, 1000000, 1000000, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1);
CREATE TABLE GlobalMooring_CurrentFactorMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO GlobalMooring_CurrentFactorMeta VALUES
(5000000, 'EnvironmentalLookupCol', 'EnvironmentalLookupCol', 44000, 26030, 3, 0),
(5000101, 'Unit_5000101', 'Unit_5000101', 1000, 1070, 3, 0),
(5000102, 'Unit_5000102', 'Unit_5000102', 1000, 1070, 3, 0),
(5000103, 'Unit_5000103', 'Unit_5000103', 1000, 1070, 3, 0),
(5000104, 'Unit_5000104', 'Unit_5000104', 1000, 1070, 3, 0),
(5000105, 'Unit_5000105', 'Unit_5000105', 1000, 1070, 3, 0),
(5000106, 'Unit_5000106', 'Unit_5000106', 1000, 1070, 3, 0),
(5000107, 'Unit_5000107', 'Unit_5000107', 1000, 1070, 3, 0),
(5000201, 'Unit_5000201', 'Unit_5000201', 1000, 1070, 3, 0),
(5000202, 'Unit_5000202', 'Unit_5000202', 1000, 1070, 3, 0),
(5000203, 'Unit_5000203', 'Unit_5000203', 1000, 1070, 3, 0),
(5000204, 'Unit_5000204', 'Unit_5000204', 1000, 1070, 3, 0),
(5000205, 'Unit_5000205', 'Unit_5000205', 1000, 1070, 3, 0),
(5000206, 'Unit_5000206', 'Unit_5000206', 1000, 1070, 3, 0),
(5000207, 'Unit_5000207', 'Unit_5000207', 1000, 1070, 3, 0),
(5000301, 'Unit_5000301', 'Unit_5000301', 1000, 1070, 3, 0),
(5000302, 'Unit_5000302', 'Unit_5000302', 1000, 1070, 3, 0),
(5000303, 'Unit_5000303', 'Unit_5000303', 1000, 1070, 3, 0),
(5000304, 'Unit_5000304', 'Unit_5000304', 1000, 1070, 3, 0),
(5000305, 'Unit_5000305', 'Unit_5000305', 1000, 1070, 3, 0),
(5000306, 'Unit_5000306', 'Unit_5000306', 1000, 1070, 3, 0),
(5000307, 'Unit_5000307', 'Unit_5000307', 1000, 1070, 3, 0),
(5000401, 'Unit_5000401', 'Unit_5000401', 1000, 1070, 3, 0),
(5000402, 'Unit_5000402', 'Unit_5000402', 1000, 1070, 3, 0),
(5000403, 'Unit_5000403', 'Unit_5000403', 1000, 1070, 3, 0),
(5000404, 'Unit_5000404', 'Unit_5000404', 1000, 1070, 3, 0),
(5000405, 'Unit_5000405', 'Unit_5000405', 1000, 1070, 3, 0),
(5000406, 'Unit_5000406', 'Unit_5000406', 1000, 1070, 3, 0),
(5000407, 'Unit_5000407', 'Unit_5000407', 1000, 1070, 3, 0);
CREATE TABLE GlobalMooring_CurrentFactor (LookUpRowID INT, [EnvironmentalLookupCol] DOUBLE, [Unit_5000101] DOUBLE, [Unit_5000102] DOUBLE, [Unit_5000103] DOUBLE, [Unit_5000104] DOUBLE, [Unit_5000105] DOUBLE, [Unit_5000106] DOUBLE, [Unit_5000107] DOUBLE, [Unit_5000201] DOUBLE, [Unit_5000202] DOUBLE, [Unit_5000203] DOUBLE, [Unit_5000204] DOUBLE, [Unit_5000205] DOUBLE, [Unit_5000206] DOUBLE, [Unit_5000207] DOUBLE, [Unit_5000301] DOUBLE, [Unit_5000302] DOUBLE, [Unit_5000303] DOUBLE, [Unit_5000304] DOUBLE, [Unit_5000305] DOUBLE, [Unit_5000306] DOUBLE, [Unit_5000307] DOUBLE, [Unit_5000401] DOUBLE, [Unit_5000402] DOUBLE, [Unit_5000403] DOUBLE, [Unit_5000404] DOUBLE, [Unit_5000405] DOUBLE, [Unit_5000406] DOUBLE, [Unit_5000407] DOUBLE);
INSERT INTO GlobalMooring_CurrentFactor VALUES
(1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1),
(2, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1);
CREATE TABLE GlobalMooring_WaveFactorMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO GlobalMooring_WaveFactorMeta VALUES
(5000000, 'EnvironmentalLookupCol', 'EnvironmentalLookupCol', 1000, 1000, 3, 0),
(5000101, 'Unit_5000101', 'Unit_5000101', 1000, 1070, 3, 0),
(5000102, 'Unit_5000102', 'Unit_5000102', 1000, 1070, 3, 0),
(5000103, 'Unit_5000103', 'Unit_5000103', 1000, 1070, 3, 0),
(5000104, 'Unit_5000104', 'Unit_5000104', 1000, 1070, 3, 0),
(5000105, 'Unit_5000105', 'Unit_5000105', 1000, 1070, 3, 0),
(5000106, 'Unit_5000106', 'Unit_5000106', 1000, 1070, 3, 0),
(5000107, 'Unit_5000107', 'Unit_5000107', 1000, 1070, 3, 0),
(5000201, 'Unit_5000201', 'Unit_5000201', 1000, 1070, 3, 0),
(5000202, 'Unit_5000202', 'Unit_5000202', 1000, 1070, 3, 0),
(5000203, 'Unit_5000203', 'Unit_5000203', 1000, 1070, 3, 0),
(5000204, 'Unit_5000204', 'Unit_5000204', 1000, 1070, 3, 0),
(5000205, 'Unit_5000205', 'Unit_5000205', 1000, 1070, 3, 0),
(5000206, 'Unit_5000206', 'Unit_5000206', 1000, 1070, 3, 0),
(5000207, 'Unit_5000207', 'Unit_5000207', 1000, 1070, 3, 0),
(5000301, 'Unit_5000301', 'Unit_5000301', 1000, 1070, 3, 0),
(5000302, 'Unit_5000302', 'Unit_5000302', 1000, 1070, 3, 0),
(5000303, 'Unit_5000303', 'Unit_5000303', 1000, 1070, 3, 0),
(5000304, 'Unit_5000304', 'Unit_5000304', 1000, 1070, 3, 0),
(5000305, 'Unit_5000305', 'Unit_5000305', 1000, 1070, 3, 0),
(5000306, 'Unit_5000306', 'Unit_5000306', 1000, 1070, 3, 0),
(5000307, 'Unit_5000307', 'Unit_5000307', 1000, 1070, 3, 0),
(5000401, 'Unit_5000401', 'Unit_5000401', 1000, 1070, 3, 0),
(5000402, 'Unit_5000402', 'Unit_5000402', 1000, 1070, 3, 0),
(5000403, 'Unit_5000403', 'Unit_5000403', 1000, 1070, 3, 0),
(5000404, 'Unit_5000404', 'Unit_5000404', 1000, 1070, 3, 0),
(5000405, 'Unit_5000405', 'Unit_5000405', 1000, 1070, 3, 0),
(5000406, 'Unit_5000406', 'Unit_5000406', 1000, 1070, 3, 0),
(5000407, 'Unit_5000407', 'Unit_5000407', 1000, 1070, 3, 0);
CREATE TABLE GlobalMooring_WaveFactor (LookUpRowID INT, [EnvironmentalLookupCol] DOUBLE, [Unit_5000101] DOUBLE, [Unit_5000102] DOUBLE, [Unit_5000103] DOUBLE, [Unit_5000104] DOUBLE, [Unit_5000105] DOUBLE, [Unit_5000106] DOUBLE, [Unit_5000107] DOUBLE, [Unit_5000201] DOUBLE, [Unit_5000202] DOUBLE, [Unit_5000203] DOUBLE, [Unit_5000204] DOUBLE, [Unit_5000205] DOUBLE, [Unit_5000206] DOUBLE, [Unit_5000207] DOUBLE, [Unit_5000301] DOUBLE, [Unit_5000302] DOUBLE, [Unit_5000303] DOUBLE, [Unit_5000304] DOUBLE, [Unit_5000305] DOUBLE, [Unit_5000306] DOUBLE, [Unit_5000307] DOUBLE, [Unit_5000401] DOUBLE, [Unit_5000402] DOUBLE, [Unit_5000403] DOUBLE, [Unit_5000404] DOUBLE, [Unit_5000405] DOUBLE, [Unit_5000406] DOUBLE, [Unit_5000407] DOUBLE);
INSERT INTO GlobalMooring_WaveFactor VALUES
(1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1),
(2, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1);
CREATE TABLE GlobalMooring_WindSpeedFactorMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO GlobalMooring_WindSpeedFactorMeta VALUES
(5000000, 'EnvironmentalLookupCol', 'EnvironmentalLookupCol', 44000, 26030, 3, 0),
(5000101, 'Unit_5000101', 'Unit_5000101', 1000, 1070, 3, 0),
(5000102, 'Unit_5000102', 'Unit_5000102', 1000, 1070, 3, 0),
(5000103, 'Unit_5000103', 'Unit_5000103', 1000, 1070, 3, 0),
(5000104, 'Unit_5000104', 'Unit_5000104', 1000, 1070, 3, 0),
(5000105, 'Unit_5000105', 'Unit_5000105', 1000, 1070, 3, 0),
(5000106, 'Unit_5000106', 'Unit_5000106', 1000, 1070, 3, 0),
(5000107, 'Unit_5000107', 'Unit_5000107', 1000, 1070, 3, 0),
(5000201, 'Unit_5000201', 'Unit_5000201', 1000, 1070, 3, 0),
(5000202, 'Unit_5000202', 'Unit_5000202', 1000, 1070, 3, 0),
(5000203, 'Unit_5000203', 'Unit_5000203', 1000, 1070, 3, 0),
(5000204, 'Unit_5000204', 'Unit_5000204', 1000, 1070, 3, 0),
(5000205, 'Unit_5000205', 'Unit_5000205', 1000, 1070, 3, 0),
(5000206, 'Unit_5000206', 'Unit_5000206', 1000, 1070, 3, 0),
(5000207, 'Unit_5000207', 'Unit_5000207', 1000, 1070, 3, 0),
(5000301, 'Unit_5000301', 'Unit_5000301', 1000, 1070, 3, 0),
(5000302, 'Unit_5000302', 'Unit_5000302', 1000, 1070, 3, 0),
(5000303, 'Unit_5000303', 'Unit_5000303', 1000, 1070, 3, 0),
(5000304, 'Unit_5000304', 'Unit_5000304', 1000, 1070, 3, 0),
(5000305, 'Unit_5000305', 'Unit_5000305', 1000, 1070, 3, 0),
(5000306, 'Unit_5000306', 'Unit_5000306', 1000, 1070, 3, 0),
(5000307, 'Unit_5000307', 'Unit_5000307', 1000, 1070, 3, 0),
(5000401, 'Unit_5000401', 'Unit_5000401', 1000, 1070, 3, 0),
(5000402, 'Unit_5000402', 'Unit_5000402', 1000, 1070, 3, 0),
(5000403, 'Unit_5000403', 'Unit_5000403', 1000, 1070, 3, 0),
(5000404, 'Unit_5000404', 'Unit_5000404', 1000, 1070, 3, 0),
(5000405, 'Unit_5000405', 'Unit_5000405', 1000, 1070, 3, 0),
(5000406, 'Unit_5000406', 'Unit_5000406', 1000, 1070, 3, 0),
(5000407, 'Unit_5000407', 'Unit_5000407', 1000, 1070, 3, 0);
CREATE TABLE GlobalMooring_WindSpeedFactor (LookUpRowID INT, [EnvironmentalLookupCol] DOUBLE, [Unit_5000101] DOUBLE, [Unit_5000102] DOUBLE, [Unit_5000103] DOUBLE, [Unit_5000104] DOUBLE, [Unit_5000105] DOUBLE, [Unit_5000106] DOUBLE, [Unit_5000107] DOUBLE, [Unit_5000201] DOUBLE, [Unit_5000202] DOUBLE, [Unit_5000203] DOUBLE, [Unit_5000204] DOUBLE, [Unit_5000205] DOUBLE, [Unit_5000206] DOUBLE, [Unit_5000207] DOUBLE, [Unit_5000301] DOUBLE, [Unit_5000302] DOUBLE, [Unit_5000303] DOUBLE, [Unit_5000304] DOUBLE, [Unit_5000305] DOUBLE, [Unit_5000306] DOUBLE, [Unit_5000307] DOUBLE, [Unit_5000401] DOUBLE, [Unit_5000402] DOUBLE, [Unit_5000403] DOUBLE, [Unit_5000404] DOUBLE, [Unit_5000405] DOUBLE, [Unit_5000406] DOUBLE, [Unit_5000407] DOUBLE);
INSERT INTO GlobalMooring_WindSpeedFactor VALUES
(1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1),
(2, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1);
CREATE TABLE LinesInternalDiameterBasedOnExternalPipeInPipeSingleCarrierPipeMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO LinesInternalDiameterBasedOnExternalPipeInPipeSingleCarrierPipeMeta VALUES
(1196, 'NominalBoreExternalDiameter', 'NominalBoreExternalDiameter', 1000, 1070, 3, 0),
(1197, 'NominalBoreInternalDiameter', 'NominalBoreInternalDiameter', 1000, 1070, 3, 0);
CREATE TABLE LinesInternalDiameterBasedOnExternalPipeInPipeSingleCarrierPipe (LookUpRowID INT, [NominalBoreExternalDiameter] DOUBLE, [NominalBoreInternalDiameter] DOUBLE);
INSERT INTO LinesInternalDiameterBasedOnExternalPipeInPipeSingleCarrierPipe VALUES
(1, 1, 0),
(2, 1, 1000000);
CREATE TABLE LngPumpSizeRange2Gpm100Meta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO LngPumpSizeRange2Gpm100Meta VALUES
(1088, 'LngPumpSizeRange2Area100', 'LngPumpSizeRange2Area100', 6000, 2000, 3, 0),
(1090, 'LngPumpSizeRange2Kwe100', 'LngPumpSizeRange2Kwe100', 15000, 7010, 3, 0),
(1091, 'LngPumpSizeRange2Weight100', 'LngPumpSizeRange2Weight100', 13000, 4010, 3, 0);
CREATE TABLE LngPumpSizeRange2Gpm100 (LookUpRowID INT, [LngPumpSizeRange2Area100] DOUBLE, [LngPumpSizeRange2Kwe100] DOUBLE, [LngPumpSizeRange2Weight100] DOUBLE);
INSERT INTO LngPumpSizeRange2Gpm100 VALUES
(1, 1, 0, 1),
(2, 1, 1000000, 1);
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
CREATE TABLE PlatformDrillingMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO PlatformDrillingMeta VALUES
(1510, 'PlatformDrilling', 'PlatformDrilling', 0, 0, 3, 0),
(1512, 'PlatformWorkover', 'PlatformWorkover', 0, 0, 3, 0),
(2252, 'SubseaDrilling', 'SubseaDrilling', 0, 0, 3, 0),
(2256, 'SubseaWorkover', 'SubseaWorkover', 0, 0, 3, 0),
(502605, 'dataItem_502605', 'dataItem_502605', 22000, 6050, 3, 0),
(502615, 'dataItem_502615', 'dataItem_502615', 22000, 6050, 3, 0),
(502625, 'dataItem_502625', 'dataItem_502625', 22000, 6050, 3, 0),
(502635, 'dataItem_502635', 'dataItem_502635', 22000, 6050, 3, 0),
(502645, 'dataItem_502645', 'dataItem_502645', 22000, 6050, 3, 0),
(502705, 'dataItem_502705', 'dataItem_502705', 22000, 6050, 3, 0),
(502715, 'dataItem_502715', 'dataItem_502715', 22000, 6050, 3, 0),
(502725, 'dataItem_502725', 'dataItem_502725', 22000, 6050, 3, 0),
(502735, 'dataItem_502735', 'dataItem_502735', 22000, 6050, 3, 0),
(502745, 'dataItem_502745', 'dataItem_502745', 22000, 6050, 3, 0),
(502805, 'dataItem_502805', 'dataItem_502805', 22000, 6050, 3, 0),
(502815, 'dataItem_502815', 'dataItem_502815', 22000, 6050, 3, 0),
(502825, 'dataItem_502825', 'dataItem_502825', 22000, 6050, 3, 0),
(502835, 'dataItem_502835', 'dataItem_502835', 22000, 6050, 3, 0),
(502845, 'dataItem_502845', 'dataItem_502845', 22000, 6050, 3, 0),
(502855, 'dataItem_502855', 'dataItem_502855', 22000, 6050, 3, 0),
(502905, 'dataItem_502905', 'dataItem_502905', 22000, 6050, 3, 0),
(502915, 'dataItem_502915', 'dataItem_502915', 22000, 6050, 3, 0),
(502925, 'dataItem_502925', 'dataItem_502925', 22000, 6050, 3, 0),
(502935, 'dataItem_502935', 'dataItem_502935', 22000, 6050, 3, 0),
(502945, 'dataItem_502945', 'dataItem_502945', 22000, 6050, 3, 0),
(502955, 'dataItem_502955', 'dataItem_502955', 22000, 6050, 3, 0);
CREATE TABLE PlatformDrilling (LookUpRowID INT, [PlatformDrilling] DOUBLE, [PlatformWorkover] DOUBLE, [SubseaDrilling] DOUBLE, [SubseaWorkover] DOUBLE, [dataItem_502605] DOUBLE, [dataItem_502615] DOUBLE, [dataItem_502625] DOUBLE, [dataItem_502635] DOUBLE, [dataItem_502645] DOUBLE, [dataItem_502705] DOUBLE, [dataItem_502715] DOUBLE, [dataItem_502725] DOUBLE, [dataItem_502735] DOUBLE, [dataItem_502745] DOUBLE, [dataItem_502805] DOUBLE, [dataItem_502815] DOUBLE, [dataItem_502825] DOUBLE, [dataItem_502835] DOUBLE, [dataItem_502845] DOUBLE, [dataItem_502855] DOUBLE, [dataItem_502905] DOUBLE, [dataItem_502915] DOUBLE, [dataItem_502925] DOUBLE, [dataItem_502935] DOUBLE, [dataItem_502945] DOUBLE, [dataItem_502955] DOUBLE);
INSERT INTO PlatformDrilling VALUES
(1, 0, 0, 0, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1),
(2, 1000000, 1000000, 1000000, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1);
CREATE TABLE PlatformWorkoverMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO PlatformWorkoverMeta VALUES
(1510, 'PlatformDrilling', 'PlatformDrilling', 0, 0, 3, 0),
(1512, 'PlatformWorkover', 'PlatformWorkover', 0, 0, 3, 0),
(2252, 'SubseaDrilling', 'SubseaDrilling', 0, 0, 3, 0),
(2256, 'SubseaWorkover', 'SubseaWorkover', 0, 0, 3, 0),
(502605, 'dataItem_502605', 'dataItem_502605', 22000, 6050, 3, 0),
(502615, 'dataItem_502615', 'dataItem_502615', 22000, 6050, 3, 0),
(502625, 'dataItem_502625', 'dataItem_502625', 22000, 6050, 3, 0),
(502635, 'dataItem_502635', 'dataItem_502635', 22000, 6050, 3, 0),
(502645, 'dataItem_502645', 'dataItem_502645', 22000, 6050, 3, 0),
(502705, 'dataItem_502705', 'dataItem_502705', 22000, 6050, 3, 0),
(502715, 'dataItem_502715', 'dataItem_502715', 22000, 6050, 3, 0),
(502725, 'dataItem_502725', 'dataItem_502725', 22000, 6050, 3, 0),
(502735, 'dataItem_502735', 'dataItem_502735', 22000, 6050, 3, 0),
(502745, 'dataItem_502745', 'dataItem_502745', 22000, 6050, 3, 0),
(502805, 'dataItem_502805', 'dataItem_502805', 22000, 6050, 3, 0),
(502815, 'dataItem_502815', 'dataItem_502815', 22000, 6050, 3, 0),
(502825, 'dataItem_502825', 'dataItem_502825', 22000, 6050, 3, 0),
(502835, 'dataItem_502835', 'dataItem_502835', 22000, 6050, 3, 0),
(502845, 'dataItem_502845', 'dataItem_502845', 22000, 6050, 3, 0),
(502855, 'dataItem_502855', 'dataItem_502855', 22000, 6050, 3, 0),
(502905, 'dataItem_502905', 'dataItem_502905', 22000, 6050, 3, 0),
(502915, 'dataItem_502915', 'dataItem_502915', 22000, 6050, 3, 0),
(502925, 'dataItem_502925', 'dataItem_502925', 22000, 6050, 3, 0),
(502935, 'dataItem_502935', 'dataItem_502935', 22000, 6050, 3, 0),
(502945, 'dataItem_502945', 'dataItem_502945', 22000, 6050, 3, 0),
(502955, 'dataItem_502955', 'dataItem_502955', 22000, 6050, 3, 0);
CREATE TABLE PlatformWorkover (LookUpRowID INT, [PlatformDrilling] DOUBLE, [PlatformWorkover] DOUBLE, [SubseaDrilling] DOUBLE, [SubseaWorkover] DOUBLE, [dataItem_502605] DOUBLE, [dataItem_502615] DOUBLE, [dataItem_502625] DOUBLE, [dataItem_502635] DOUBLE, [dataItem_502645] DOUBLE, [dataItem_502705] DOUBLE, [dataItem_502715] DOUBLE, [dataItem_502725] DOUBLE, [dataItem_502735] DOUBLE, [dataItem_502745] DOUBLE, [dataItem_502805] DOUBLE, [dataItem_502815] DOUBLE, [dataItem_502825] DOUBLE, [dataItem_502835] DOUBLE, [dataItem_502845] DOUBLE, [dataItem_502855] DOUBLE, [dataItem_502905] DOUBLE, [dataItem_502915] DOUBLE, [dataItem_502925] DOUBLE, [dataItem_502935] DOUBLE, [dataItem_502945] DOUBLE, [dataItem_502955] DOUBLE);
INSERT INTO PlatformWorkover VALUES
(1, 0, 0, 0, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1),
(2, 1000000, 1000000, 1000000, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1);
CREATE TABLE Power_OffshoreTransformerElectricPropulsionMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO Power_OffshoreTransformerElectricPropulsionMeta VALUES
(1557, 'Power_OffshoreTransformerElectricPropulsion', 'Power_OffshoreTransformerElectricPropulsion', 15000, 7020, 3, 0),
(1558, 'Power_OffshoreTransformerElectricPropulsionMass', 'Power_OffshoreTransformerElectricPropulsionMass', 13000, 4010, 3, 0);
CREATE TABLE Power_OffshoreTransformerElectricPropulsion (LookUpRowID INT, [Power_OffshoreTransformerElectricPropulsion] DOUBLE, [Power_OffshoreTransformerElectricPropulsionMass] DOUBLE);
INSERT INTO Power_OffshoreTransformerElectricPropulsion VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE PumpCentrifugal2Meta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO PumpCentrifugal2Meta VALUES
(2012, 'PumpCentrifugal2_Area', 'PumpCentrifugal2_Area', 6000, 2000, 3, 0),
(2013, 'PumpCentrifugal2_InputPower_kW', 'PumpCentrifugal2_InputPower_kW', 15000, 7010, 3, 0),
(2014, 'PumpCentrifugal2_Weight', 'PumpCentrifugal2_Weight', 13000, 4010, 3, 0);
CREATE TABLE PumpCentrifugal2 (LookUpRowID INT, [PumpCentrifugal2_Area] DOUBLE, [PumpCentrifugal2_InputPower_kW] DOUBLE, [PumpCentrifugal2_Weight] DOUBLE);
INSERT INTO PumpCentrifugal2 VALUES
(1, 1, 0, 1),
(2, 1, 1000000, 1);
CREATE TABLE QMA_OE_MOORINGMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO QMA_OE_MOORINGMeta VALUES
(109012, 'MOORING_TYPE', 'MOORING_TYPE', 0, 0, 3, 0),
(109013, 'NUM_OF_LINES', 'NUM_OF_LINES', 0, 0, 3, 0),
(109014, 'CHAIN_LENGTH', 'CHAIN_LENGTH', 1000, 1020, 3, 0),
(109015, 'WIRE_LENGTH', 'WIRE_LENGTH', 1000, 1020, 3, 0),
(109016, 'MAX_CHAIN_SIZE', 'MAX_CHAIN_SIZE', 1000, 1070, 3, 0);
CREATE TABLE QMA_OE_MOORING (LookUpRowID INT, [MOORING_TYPE] DOUBLE, [NUM_OF_LINES] DOUBLE, [CHAIN_LENGTH] DOUBLE, [WIRE_LENGTH] DOUBLE, [MAX_CHAIN_SIZE] DOUBLE);
INSERT INTO QMA_OE_MOORING VALUES
(1, 0, 1, 1, 1, 1),
(2, 1000000, 1, 1, 1, 1);
CREATE TABLE ScheduleItemMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO ScheduleItemMeta VALUES
(2130, 'ScheduleItem', 'ScheduleItem', 13000, 4010, 3, 0),
(100766, 'UD_On_Design', 'UD_On_Design', 22000, 6060, 3, 0),
(100767, 'UD_On_Prefab', 'UD_On_Prefab', 22000, 6060, 3, 0),
(100768, 'UD_On_Procurement', 'UD_On_Procurement', 22000, 6060, 3, 0),
(100769, 'UD_On_Installation', 'UD_On_Installation', 22000, 6060, 3, 0),
(100770, 'UD_On_BareCostLag', 'UD_On_BareCostLag', 22000, 6060, 3, 0),
(100771, 'UD_On_ProcurementLag', 'UD_On_ProcurementLag', 22000, 6060, 3, 0),
(100772, 'UD_On_UnassoCostLag', 'UD_On_UnassoCostLag', 22000, 6060, 3, 0);
CREATE TABLE ScheduleItem (LookUpRowID INT, [ScheduleItem] DOUBLE, [UD_On_Design] DOUBLE, [UD_On_Prefab] DOUBLE, [UD_On_Procurement] DOUBLE, [UD_On_Installation] DOUBLE, [UD_On_BareCostLag] DOUBLE, [UD_On_ProcurementLag] DOUBLE, [UD_On_UnassoCostLag] DOUBLE);
INSERT INTO ScheduleItem VALUES
(1, 0, 1, 1, 1, 1, 1, 1, 1),
(2, 1000000, 1, 1, 1, 1, 1, 1, 1);
CREATE TABLE SubseaDrillingMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO SubseaDrillingMeta VALUES
(1510, 'PlatformDrilling', 'PlatformDrilling', 0, 0, 3, 0),
(1512, 'PlatformWorkover', 'PlatformWorkover', 0, 0, 3, 0),
(2252, 'SubseaDrilling', 'SubseaDrilling', 0, 0, 3, 0),
(2256, 'SubseaWorkover', 'SubseaWorkover', 0, 0, 3, 0),
(502605, 'dataItem_502605', 'dataItem_502605', 22000, 6050, 3, 0),
(502615, 'dataItem_502615', 'dataItem_502615', 22000, 6050, 3, 0),
(502625, 'dataItem_502625', 'dataItem_502625', 22000, 6050, 3, 0),
(502635, 'dataItem_502635', 'dataItem_502635', 22000, 6050, 3, 0),
(502645, 'dataItem_502645', 'dataItem_502645', 22000, 6050, 3, 0),
(502705, 'dataItem_502705', 'dataItem_502705', 22000, 6050, 3, 0),
(502715, 'dataItem_502715', 'dataItem_502715', 22000, 6050, 3, 0),
(502725, 'dataItem_502725', 'dataItem_502725', 22000, 6050, 3, 0),
(502735, 'dataItem_502735', 'dataItem_502735', 22000, 6050, 3, 0),
(502745, 'dataItem_502745', 'dataItem_502745', 22000, 6050, 3, 0),
(502805, 'dataItem_502805', 'dataItem_502805', 22000, 6050, 3, 0),
(502815, 'dataItem_502815', 'dataItem_502815', 22000, 6050, 3, 0),
(502825, 'dataItem_502825', 'dataItem_502825', 22000, 6050, 3, 0),
(502835, 'dataItem_502835', 'dataItem_502835', 22000, 6050, 3, 0),
(502845, 'dataItem_502845', 'dataItem_502845', 22000, 6050, 3, 0),
(502855, 'dataItem_502855', 'dataItem_502855', 22000, 6050, 3, 0),
(502905, 'dataItem_502905', 'dataItem_502905', 22000, 6050, 3, 0),
(502915, 'dataItem_502915', 'dataItem_502915', 22000, 6050, 3, 0),
(502925, 'dataItem_502925', 'dataItem_502925', 22000, 6050, 3, 0),
(502935, 'dataItem_502935', 'dataItem_502935', 22000, 6050, 3, 0),
(502945, 'dataItem_502945', 'dataItem_502945', 22000, 6050, 3, 0),
(502955, 'dataItem_502955', 'dataItem_502955', 22000, 6050, 3, 0);
CREATE TABLE SubseaDrilling (LookUpRowID INT, [PlatformDrilling] DOUBLE, [PlatformWorkover] DOUBLE, [SubseaDrilling] DOUBLE, [SubseaWorkover] DOUBLE, [dataItem_502605] DOUBLE, [dataItem_502615] DOUBLE, [dataItem_502625] DOUBLE, [dataItem_502635] DOUBLE, [dataItem_502645] DOUBLE, [dataItem_502705] DOUBLE, [dataItem_502715] DOUBLE, [dataItem_502725] DOUBLE, [dataItem_502735] DOUBLE, [dataItem_502745] DOUBLE, [dataItem_502805] DOUBLE, [dataItem_502815] DOUBLE, [dataItem_502825] DOUBLE, [dataItem_502835] DOUBLE, [dataItem_502845] DOUBLE, [dataItem_502855] DOUBLE, [dataItem_502905] DOUBLE, [dataItem_502915] DOUBLE, [dataItem_502925] DOUBLE, [dataItem_502935] DOUBLE, [dataItem_502945] DOUBLE, [dataItem_502955] DOUBLE);
INSERT INTO SubseaDrilling VALUES
(1, 0, 0, 0, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1),
(2, 1000000, 1000000, 1000000, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1);
CREATE TABLE SubseaWorkoverMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO SubseaWorkoverMeta VALUES
(1510, 'PlatformDrilling', 'PlatformDrilling', 0, 0, 3, 0),
(1512, 'PlatformWorkover', 'PlatformWorkover', 0, 0, 3, 0),
(2252, 'SubseaDrilling', 'SubseaDrilling', 0, 0, 3, 0),
(2256, 'SubseaWorkover', 'SubseaWorkover', 0, 0, 3, 0),
(502605, 'dataItem_502605', 'dataItem_502605', 22000, 6050, 3, 0),
(502615, 'dataItem_502615', 'dataItem_502615', 22000, 6050, 3, 0),
(502625, 'dataItem_502625', 'dataItem_502625', 22000, 6050, 3, 0),
(502635, 'dataItem_502635', 'dataItem_502635', 22000, 6050, 3, 0),
(502645, 'dataItem_502645', 'dataItem_502645', 22000, 6050, 3, 0),
(502705, 'dataItem_502705', 'dataItem_502705', 22000, 6050, 3, 0),
(502715, 'dataItem_502715', 'dataItem_502715', 22000, 6050, 3, 0),
(502725, 'dataItem_502725', 'dataItem_502725', 22000, 6050, 3, 0),
(502735, 'dataItem_502735', 'dataItem_502735', 22000, 6050, 3, 0),
(502745, 'dataItem_502745', 'dataItem_502745', 22000, 6050, 3, 0),
(502805, 'dataItem_502805', 'dataItem_502805', 22000, 6050, 3, 0),
(502815, 'dataItem_502815', 'dataItem_502815', 22000, 6050, 3, 0),
(502825, 'dataItem_502825', 'dataItem_502825', 22000, 6050, 3, 0),
(502835, 'dataItem_502835', 'dataItem_502835', 22000, 6050, 3, 0),
(502845, 'dataItem_502845', 'dataItem_502845', 22000, 6050, 3, 0),
(502855, 'dataItem_502855', 'dataItem_502855', 22000, 6050, 3, 0),
(502905, 'dataItem_502905', 'dataItem_502905', 22000, 6050, 3, 0),
(502915, 'dataItem_502915', 'dataItem_502915', 22000, 6050, 3, 0),
(502925, 'dataItem_502925', 'dataItem_502925', 22000, 6050, 3, 0),
(502935, 'dataItem_502935', 'dataItem_502935', 22000, 6050, 3, 0),
(502945, 'dataItem_502945', 'dataItem_502945', 22000, 6050, 3, 0),
(502955, 'dataItem_502955', 'dataItem_502955', 22000, 6050, 3, 0);
CREATE TABLE SubseaWorkover (LookUpRowID INT, [PlatformDrilling] DOUBLE, [PlatformWorkover] DOUBLE, [SubseaDrilling] DOUBLE, [SubseaWorkover] DOUBLE, [dataItem_502605] DOUBLE, [dataItem_502615] DOUBLE, [dataItem_502625] DOUBLE, [dataItem_502635] DOUBLE, [dataItem_502645] DOUBLE, [dataItem_502705] DOUBLE, [dataItem_502715] DOUBLE, [dataItem_502725] DOUBLE, [dataItem_502735] DOUBLE, [dataItem_502745] DOUBLE, [dataItem_502805] DOUBLE, [dataItem_502815] DOUBLE, [dataItem_502825] DOUBLE, [dataItem_502835] DOUBLE, [dataItem_502845] DOUBLE, [dataItem_502855] DOUBLE, [dataItem_502905] DOUBLE, [dataItem_502915] DOUBLE, [dataItem_502925] DOUBLE, [dataItem_502935] DOUBLE, [dataItem_502945] DOUBLE, [dataItem_502955] DOUBLE);
INSERT INTO SubseaWorkover VALUES
(1, 0, 0, 0, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1),
(2, 1000000, 1000000, 1000000, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1);
CREATE TABLE TGD_601010_PumpMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TGD_601010_PumpMeta VALUES
(2277, 'TGD_601011_Power', 'TGD_601011_Power', 15000, 7010, 3, 0),
(2278, 'TGD_601012_Weight', 'TGD_601012_Weight', 13000, 4010, 3, 0),
(2279, 'TGD_601013_Area', 'TGD_601013_Area', 6000, 2000, 3, 0);
CREATE TABLE TGD_601010_Pump (LookUpRowID INT, [TGD_601011_Power] DOUBLE, [TGD_601012_Weight] DOUBLE, [TGD_601013_Area] DOUBLE);
INSERT INTO TGD_601010_Pump VALUES
(1, 0, 1, 1),
(2, 1000000, 1, 1);
CREATE TABLE TabCompressorsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabCompressorsMeta VALUES
(5020101, 'q_m3s', 'q_m3s', 34000, 18000, 3, 0),
(5020102, 'PolytropicEfficiency_percent', 'PolytropicEfficiency_percent', 0, 0, 3, 0);
CREATE TABLE TabCompressors (LookUpRowID INT, [q_m3s] DOUBLE, [PolytropicEfficiency_percent] DOUBLE);
INSERT INTO TabCompressors VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE TabDRDWAddMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabDRDWAddMeta VALUES
(102005, 'InterpolateValue', 'InterpolateValue', 1000, 1000, 3, 0),
(102006, 'LowerBoundaryFlatExtrapolation', 'LowerBoundaryFlatExtrapolation', 0, 0, 3, 0);
CREATE TABLE TabDRDWAdd (LookUpRowID INT, [InterpolateValue] DOUBLE, [LowerBoundaryFlatExtrapolation] DOUBLE);
INSERT INTO TabDRDWAdd VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE TabElectroCoalescersMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabElectroCoalescersMeta VALUES
(300401, 'InternalDiam', 'InternalDiam', 1000, 1020, 3, 0),
(300402, 'VesselHeight', 'VesselHeight', 1000, 1020, 3, 0),
(300403, 'OilTreatArea', 'OilTreatArea', 6000, 2000, 3, 0),
(300404, 'Duty', 'Duty', 70000, 47010, 3, 0),
(300405, 'NoOfTransformers', 'NoOfTransformers', 0, 0, 3, 0);
CREATE TABLE TabElectroCoalescers (LookUpRowID INT, [InternalDiam] DOUBLE, [VesselHeight] DOUBLE, [OilTreatArea] DOUBLE, [Duty] DOUBLE, [NoOfTransformers] DOUBLE);
INSERT INTO TabElectroCoalescers VALUES
(1, 1, 1, 0, 1, 1),
(2, 1, 1, 1000000, 1, 1);
CREATE TABLE TabHeaterTreatersMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabHeaterTreatersMeta VALUES
(300501, 'InternalDiam', 'InternalDiam', 1000, 1020, 3, 0),
(300502, 'VesselLengthSS', 'VesselLengthSS', 1000, 1020, 3, 0),
(300503, 'ResidenceTreatArea', 'ResidenceTreatArea', 6000, 2000, 3, 0);
CREATE TABLE TabHeaterTreaters (LookUpRowID INT, [InternalDiam] DOUBLE, [VesselLengthSS] DOUBLE, [ResidenceTreatArea] DOUBLE);
INSERT INTO TabHeaterTreaters VALUES
(1, 1, 1, 0),
(2, 1, 1, 1000000);
CREATE TABLE TabMooringSizeTypeMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabMooringSizeTypeMeta VALUES
(5000000, 'TabVesselType', 'TabVesselType', 0, 0, 3, 0),
(5000100, 'TypeOne', 'TypeOne', 0, 0, 3, 0),
(5000200, 'TypeTwo', 'TypeTwo', 0, 0, 3, 0),
(5000300, 'TypeThree', 'TypeThree', 0, 0, 3, 0),
(5000400, 'TypeFour', 'TypeFour', 0, 0, 3, 0);
CREATE TABLE TabMooringSizeType (LookUpRowID INT, [TabVesselType] DOUBLE, [TypeOne] DOUBLE, [TypeTwo] DOUBLE, [TypeThree] DOUBLE, [TypeFour] DOUBLE);
INSERT INTO TabMooringSizeType VALUES
(1, 0, 1, 1, 1, 1),
(2, 1000000, 1, 1, 1, 1);
CREATE TABLE TabMooringSoilConditionMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabMooringSoilConditionMeta VALUES
(102007, 'Soft', 'Soft', 0, 0, 3, 0),
(5000000, 'MOOR_SoilCondition', 'MOOR_SoilCondition', 0, 0, 3, 0);
CREATE TABLE TabMooringSoilCondition (LookUpRowID INT, [Soft] DOUBLE, [MOOR_SoilCondition] DOUBLE);
INSERT INTO TabMooringSoilCondition VALUES
(1, 1, 0),
(2, 1, 1000000);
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
CREATE TABLE TabPLStdPipeSizesMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabPLStdPipeSizesMeta VALUES
(102014, 'WallGrade', 'WallGrade', 1000, 1070, 3, 0),
(5030161, 'OD', 'OD', 1000, 1070, 3, 0);
CREATE TABLE TabPLStdPipeSizes (LookUpRowID INT, [WallGrade] DOUBLE, [OD] DOUBLE);
INSERT INTO TabPLStdPipeSizes VALUES
(1, 1, 0),
(2, 1, 1000000);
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
CREATE TABLE TabPROilTransferPumpingMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabPROilTransferPumpingMeta VALUES
(622450, 'kW', 'kW', 0, 0, 3, 0),
(622452, 'm2', 'm2', 0, 0, 3, 0);
CREATE TABLE TabPROilTransferPumping (LookUpRowID INT, [kW] DOUBLE, [m2] DOUBLE);
INSERT INTO TabPROilTransferPumping VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE TabPRPowerDistributionMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabPRPowerDistributionMeta VALUES
(622450, 'PowerRatings__MW', 'PowerRatings__MW', 15000, 7020, 3, 0),
(622451, 'Weight__te', 'Weight__te', 13000, 4010, 3, 0),
(622452, 'SpaceRequirements_Area__m2', 'SpaceRequirements_Area__m2', 6000, 2000, 3, 0);
CREATE TABLE TabPRPowerDistribution (LookUpRowID INT, [PowerRatings__MW] DOUBLE, [Weight__te] DOUBLE, [SpaceRequirements_Area__m2] DOUBLE);
INSERT INTO TabPRPowerDistribution VALUES
(1, 0, 1, 1),
(2, 1000000, 1, 1);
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
CREATE TABLE TabPletWeightMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabPletWeightMeta VALUES
(102038, 'P150Mawp', 'P150Mawp', 0, 0, 3, 0),
(102039, 'P300Mawp', 'P300Mawp', 0, 0, 3, 0),
(102040, 'P600Mawp', 'P600Mawp', 0, 0, 3, 0),
(102041, 'P900Mawp', 'P900Mawp', 0, 0, 3, 0),
(5040101, 'PipelineInDiam', 'PipelineInDiam', 1000, 1070, 3, 0),
(5040102, 'PletStructureWeight', 'PletStructureWeight', 0, 0, 3, 0);
CREATE TABLE TabPletWeight (LookUpRowID INT, [P150Mawp] DOUBLE, [P300Mawp] DOUBLE, [P600Mawp] DOUBLE, [P900Mawp] DOUBLE, [PipelineInDiam] DOUBLE, [PletStructureWeight] DOUBLE);
INSERT INTO TabPletWeight VALUES
(1, 1, 1, 1, 1, 0, 1),
(2, 1, 1, 1, 1, 1000000, 1);
CREATE TABLE TabSENewBuildExtremeSeaExtraWeightMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabSENewBuildExtremeSeaExtraWeightMeta VALUES
(5056131, 'topsidesWeightColumn', 'topsidesWeightColumn', 13000, 4010, 3, 0),
(5056141, 'extraWeightColumn', 'extraWeightColumn', 0, 0, 3, 0);
CREATE TABLE TabSENewBuildExtremeSeaExtraWeight (LookUpRowID INT, [topsidesWeightColumn] DOUBLE, [extraWeightColumn] DOUBLE);
INSERT INTO TabSENewBuildExtremeSeaExtraWeight VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE TabSENewBuildHullWeightMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabSENewBuildHullWeightMeta VALUES
(5056111, 'supportedLoadColumn', 'supportedLoadColumn', 13000, 4010, 3, 0),
(5056121, 'basicWeightColumn', 'basicWeightColumn', 0, 0, 3, 0);
CREATE TABLE TabSENewBuildHullWeight (LookUpRowID INT, [supportedLoadColumn] DOUBLE, [basicWeightColumn] DOUBLE);
INSERT INTO TabSENewBuildHullWeight VALUES
(1, 0, 1),
(2, 1000000, 1);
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
CREATE TABLE TabTFMeteringMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabTFMeteringMeta VALUES
(601041, 'Capacity_601041', 'Capacity_601041', 35000, 17030, 3, 0),
(601042, 'Weight_601042', 'Weight_601042', 13000, 4000, 3, 0),
(601043, 'Area_601043', 'Area_601043', 6000, 2000, 3, 0);
CREATE TABLE TabTFMetering (LookUpRowID INT, [Capacity_601041] DOUBLE, [Weight_601042] DOUBLE, [Area_601043] DOUBLE);
INSERT INTO TabTFMetering VALUES
(1, 0, 1, 1),
(2, 1000000, 1, 1);
CREATE TABLE TabTFPumpPowerMotorMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabTFPumpPowerMotorMeta VALUES
(601011, 'Power_601011', 'Power_601011', 15000, 7020, 3, 0),
(601012, 'OTBLPumpWeightKg', 'OTBLPumpWeightKg', 13000, 4000, 3, 0),
(601013, 'Area_601013', 'Area_601013', 6000, 2000, 3, 0);
CREATE TABLE TabTFPumpPowerMotor (LookUpRowID INT, [Power_601011] DOUBLE, [OTBLPumpWeightKg] DOUBLE, [Area_601013] DOUBLE);
INSERT INTO TabTFPumpPowerMotor VALUES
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
(5030160, 'MIN_FLOW', 'MIN_FLOW', 0, 0, 3, 0),
(5030161, 'VENT', 'VENT', 0, 0, 3, 0),
(5030162, 'TOWER', 'TOWER', 0, 0, 3, 0),
(5030163, 'BOOM', 'BOOM', 0, 0, 3, 0);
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
CREATE TABLE TabTanksDiamTreatAreaMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabTanksDiamTreatAreaMeta VALUES
(300501, 'Diameter', 'Diameter', 1000, 1020, 3, 0),
(300502, 'TotPlantTreatArea', 'TotPlantTreatArea', 6000, 2000, 3, 0);
CREATE TABLE TabTanksDiamTreatArea (LookUpRowID INT, [Diameter] DOUBLE, [TotPlantTreatArea] DOUBLE);
INSERT INTO TabTanksDiamTreatArea VALUES
(1, 0, 0),
(2, 1000000, 1000000);
CREATE TABLE TabTanksResidenceTimesMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabTanksResidenceTimesMeta VALUES
(300501, 'RelativeDensity', 'RelativeDensity', 38000, 21000, 3, 0),
(300502, 'TimeInMins', 'TimeInMins', 22000, 6010, 3, 0);
CREATE TABLE TabTanksResidenceTimes (LookUpRowID INT, [RelativeDensity] DOUBLE, [TimeInMins] DOUBLE);
INSERT INTO TabTanksResidenceTimes VALUES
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
CREATE TABLE TabWETestFacilitiesGasFactorMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabWETestFacilitiesGasFactorMeta VALUES
(620200, 'Production_pressure', 'Production_pressure', 19000, 10010, 3, 0),
(620201, 'Gas_factor', 'Gas_factor', 0, 0, 3, 0);
CREATE TABLE TabWETestFacilitiesGasFactor (LookUpRowID INT, [Production_pressure] DOUBLE, [Gas_factor] DOUBLE);
INSERT INTO TabWETestFacilitiesGasFactor VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE TabWETestFacilitiesGasWeightMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabWETestFacilitiesGasWeightMeta VALUES
(620300, 'Flow_Rates', 'Flow_Rates', 37000, 20130, 3, 0),
(620301, 'Test_Facilities_gas_weight', 'Test_Facilities_gas_weight', 13000, 4010, 3, 0);
CREATE TABLE TabWETestFacilitiesGasWeight (LookUpRowID INT, [Flow_Rates] DOUBLE, [Test_Facilities_gas_weight] DOUBLE);
INSERT INTO TabWETestFacilitiesGasWeight VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE TabWETestFacilitiesOilAreaMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabWETestFacilitiesOilAreaMeta VALUES
(620100, 'Flow_rate', 'Flow_rate', 35000, 17160, 3, 0),
(620101, 'Area', 'Area', 6000, 2000, 3, 0);
CREATE TABLE TabWETestFacilitiesOilArea (LookUpRowID INT, [Flow_rate] DOUBLE, [Area] DOUBLE);
INSERT INTO TabWETestFacilitiesOilArea VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE TsActivityFieldsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TsActivityFieldsMeta VALUES
(101280, 'PROJECTSCHRULE', 'PROJECTSCHRULE', 0, 0, 3, 0),
(101281, 'DISTFROMACTIVATION_ONECOST', 'DISTFROMACTIVATION_ONECOST', 0, 0, 3, 0),
(101282, 'DISTFROMACTIVATION_TWOCOST', 'DISTFROMACTIVATION_TWOCOST', 0, 0, 3, 0),
(101283, 'DISTFROMACTIVATION_THREECOST', 'DISTFROMACTIVATION_THREECOST', 0, 0, 3, 0),
(101284, 'DISTFROMACTIVATION_ONETIME', 'DISTFROMACTIVATION_ONETIME', 0, 0, 3, 0),
(101285, 'DISTFROMACTIVATION_TWOTIME', 'DISTFROMACTIVATION_TWOTIME', 0, 0, 3, 0),
(101286, 'DISTFROMACTIVATION_THREETIME', 'DISTFROMACTIVATION_THREETIME', 0, 0, 3, 0);
CREATE TABLE TsActivityFields (LookUpRowID INT, [PROJECTSCHRULE] TEXT, [DISTFROMACTIVATION_ONECOST] DOUBLE, [DISTFROMACTIVATION_TWOCOST] DOUBLE, [DISTFROMACTIVATION_THREECOST] DOUBLE, [DISTFROMACTIVATION_ONETIME] DOUBLE, [DISTFROMACTIVATION_TWOTIME] DOUBLE, [DISTFROMACTIVATION_THREETIME] DOUBLE);
INSERT INTO TsActivityFields VALUES
(1, 'UNI', 33, 33, 34, 33, 33, 34),
(2, 'TRI', 22, 56, 22, 33, 33, 34),
(3, 'User', 33, 33, 34, 33, 33, 34);
CREATE TABLE UserDefinedSchedule_TableMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO UserDefinedSchedule_TableMeta VALUES
(2486, 'UserDefinedSchedule_Table', 'UserDefinedSchedule_Table', 0, 0, 3, 0),
(100575, 'Unknown', 'Unknown', 22000, 6030, 3, 0),
(100576, 'EquipmentDuration', 'EquipmentDuration', 22000, 6030, 3, 0),
(100577, 'MaterialsDuration', 'MaterialsDuration', 22000, 6030, 3, 0),
(100578, 'FabricationDuration', 'FabricationDuration', 22000, 6030, 3, 0),
(100579, 'InstallationDuration', 'InstallationDuration', 22000, 6030, 3, 0),
(100580, 'DesignDuration', 'DesignDuration', 22000, 6030, 3, 0),
(100581, 'DeliverEquipmentLag', 'DeliverEquipmentLag', 22000, 6030, 3, 0),
(100582, 'DeliverMaterialsLag', 'DeliverMaterialsLag', 22000, 6030, 3, 0),
(100583, 'FabricationLag', 'FabricationLag', 22000, 6030, 3, 0),
(100584, 'InstallationLag', 'InstallationLag', 22000, 6030, 3, 0),
(100585, 'DesignLag', 'DesignLag', 22000, 6030, 3, 0),
(100586, 'ProjManLag', 'ProjManLag', 22000, 6030, 3, 0);
CREATE TABLE UserDefinedSchedule_Table (LookUpRowID INT, [UserDefinedSchedule_Table] DOUBLE, [Unknown] DOUBLE, [EquipmentDuration] DOUBLE, [MaterialsDuration] DOUBLE, [FabricationDuration] DOUBLE, [InstallationDuration] DOUBLE, [DesignDuration] DOUBLE, [DeliverEquipmentLag] DOUBLE, [DeliverMaterialsLag] DOUBLE, [FabricationLag] DOUBLE, [InstallationLag] DOUBLE, [DesignLag] DOUBLE, [ProjManLag] DOUBLE);
INSERT INTO UserDefinedSchedule_Table VALUES
(1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1),
(2, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1);
CREATE TABLE _ELLETT_PUMPS_REFLUXMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO _ELLETT_PUMPS_REFLUXMeta VALUES
(2540, '_ELLETT_PUMPS_REFLUX_AREAM2', '_ELLETT_PUMPS_REFLUX_AREAM2', 6000, 2000, 3, 0),
(2541, '_ELLETT_PUMPS_REFLUX_POWERKW', '_ELLETT_PUMPS_REFLUX_POWERKW', 15000, 7010, 3, 0),
(2542, '_ELLETT_PUMPS_REFLUX_WEIGHTTE', '_ELLETT_PUMPS_REFLUX_WEIGHTTE', 13000, 4010, 3, 0);
CREATE TABLE _ELLETT_PUMPS_REFLUX (LookUpRowID INT, [_ELLETT_PUMPS_REFLUX_AREAM2] DOUBLE, [_ELLETT_PUMPS_REFLUX_POWERKW] DOUBLE, [_ELLETT_PUMPS_REFLUX_WEIGHTTE] DOUBLE);
INSERT INTO _ELLETT_PUMPS_REFLUX VALUES
(1, 1, 0, 1),
(2, 1, 1000000, 1);
CREATE TABLE tabSEConversionItemsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tabSEConversionItemsMeta VALUES
(102106, 'dictTypeColumn', 'dictTypeColumn', 0, 0, 3, 0),
(102107, 'maxBuoyancyAidWeightColumn', 'maxBuoyancyAidWeightColumn', 13000, 4010, 3, 0),
(102108, 'maxSupportedLoadWithoutBuoyancyColumn', 'maxSupportedLoadWithoutBuoyancyColumn', 13000, 4010, 3, 0),
(102109, 'mooringLoadAllowanceColumn', 'mooringLoadAllowanceColumn', 13000, 4010, 3, 0),
(102110, 'riserLoadAllowanceColumn', 'riserLoadAllowanceColumn', 13000, 4010, 3, 0),
(102112, 'topsidesWeightColumn', 'topsidesWeightColumn', 13000, 4010, 3, 0),
(300312, 'generalUpgradeColumn', 'generalUpgradeColumn', 13000, 4010, 3, 0),
(300313, 'maxBuoyancyFactorColumn', 'maxBuoyancyFactorColumn', 13000, 4010, 3, 0);
CREATE TABLE tabSEConversionItems (LookUpRowID INT, [dictTypeColumn] DOUBLE, [maxBuoyancyAidWeightColumn] DOUBLE, [maxSupportedLoadWithoutBuoyancyColumn] DOUBLE, [mooringLoadAllowanceColumn] DOUBLE, [riserLoadAllowanceColumn] DOUBLE, [topsidesWeightColumn] DOUBLE, [generalUpgradeColumn] DOUBLE, [maxBuoyancyFactorColumn] DOUBLE);
INSERT INTO tabSEConversionItems VALUES
(1, 0, 1, 1, 1, 1, 1, 1, 1),
(2, 1000000, 1, 1, 1, 1, 1, 1, 1);
CREATE TABLE tabSEScrapWeightsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tabSEScrapWeightsMeta VALUES
(102116, 'scrapWeightColumn', 'scrapWeightColumn', 13000, 4010, 3, 0),
(123430, 'dictTypeColumn', 'dictTypeColumn', 0, 0, 3, 0);
CREATE TABLE tabSEScrapWeights (LookUpRowID INT, [scrapWeightColumn] DOUBLE, [dictTypeColumn] DOUBLE);
INSERT INTO tabSEScrapWeights VALUES
(1, 1, 0),
(2, 1, 1000000);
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
CREATE TABLE tblPLScheduleMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblPLScheduleMeta VALUES
(503205, 'PLScheduleLagOfDetailedDesign', 'PLScheduleLagOfDetailedDesign', 22000, 6050, 3, 0),
(503215, 'PLScheduleDurationofDetailedDesignPhase', 'PLScheduleDurationofDetailedDesignPhase', 22000, 6050, 3, 0),
(503225, 'PLScheduleLagOfMaterials', 'PLScheduleLagOfMaterials', 22000, 6050, 3, 0),
(503235, 'PLScheduleDurationofMaterialsPhase', 'PLScheduleDurationofMaterialsPhase', 22000, 6050, 3, 0),
(503245, 'PLScheduleLagOfConstruction', 'PLScheduleLagOfConstruction', 22000, 6050, 3, 0);
CREATE TABLE tblPLSchedule (LookUpRowID INT, [PLScheduleLagOfDetailedDesign] DOUBLE, [PLScheduleDurationofDetailedDesignPhase] DOUBLE, [PLScheduleLagOfMaterials] DOUBLE, [PLScheduleDurationofMaterialsPhase] DOUBLE, [PLScheduleLagOfConstruction] DOUBLE);
INSERT INTO tblPLSchedule VALUES
(1, 1, 1, 1, 1, 1),
(2, 1, 1, 1, 1, 1);
CREATE TABLE tblPRDepuraterAreaMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblPRDepuraterAreaMeta VALUES
(621150, 'Mbpd', 'Mbpd', 35000, 17160, 3, 0),
(621151, 'AreaSqM', 'AreaSqM', 6000, 2000, 3, 0);
CREATE TABLE tblPRDepuraterArea (LookUpRowID INT, [Mbpd] DOUBLE, [AreaSqM] DOUBLE);
INSERT INTO tblPRDepuraterArea VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblPRDepuraterNoOfTrainsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblPRDepuraterNoOfTrainsMeta VALUES
(100983, 'Mbpd', 'Mbpd', 35000, 17160, 3, 0),
(100984, 'NoOfTrains', 'NoOfTrains', 35000, 17160, 3, 0);
CREATE TABLE tblPRDepuraterNoOfTrains (LookUpRowID INT, [Mbpd] DOUBLE, [NoOfTrains] DOUBLE);
INSERT INTO tblPRDepuraterNoOfTrains VALUES
(1, 1, 1),
(2, 1, 1);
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
CREATE TABLE tblPRFlashDrumNoOfTrainsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblPRFlashDrumNoOfTrainsMeta VALUES
(100981, 'Mbpd', 'Mbpd', 35000, 17160, 3, 0),
(100982, 'NoOfTrains', 'NoOfTrains', 35000, 17160, 3, 0);
CREATE TABLE tblPRFlashDrumNoOfTrains (LookUpRowID INT, [Mbpd] DOUBLE, [NoOfTrains] DOUBLE);
INSERT INTO tblPRFlashDrumNoOfTrains VALUES
(1, 1, 1),
(2, 1, 1);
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
CREATE TABLE tblPRTPSNoOfTrainsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblPRTPSNoOfTrainsMeta VALUES
(100979, 'Mbpd', 'Mbpd', 35000, 17160, 3, 0),
(100980, 'NoOfTrains', 'NoOfTrains', 35000, 17160, 3, 0);
CREATE TABLE tblPRTPSNoOfTrains (LookUpRowID INT, [Mbpd] DOUBLE, [NoOfTrains] DOUBLE);
INSERT INTO tblPRTPSNoOfTrains VALUES
(1, 1, 1),
(2, 1, 1);
CREATE TABLE tblPRTPSWeightMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblPRTPSWeightMeta VALUES
(621120, 'Mbpd', 'Mbpd', 35000, 17160, 3, 0),
(621121, 'WeightTe', 'WeightTe', 13000, 4010, 3, 0);
CREATE TABLE tblPRTPSWeight (LookUpRowID INT, [Mbpd] DOUBLE, [WeightTe] DOUBLE);
INSERT INTO tblPRTPSWeight VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblPumpElectricDriverPowerWeightMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblPumpElectricDriverPowerWeightMeta VALUES
(2265, 'Power_2265', 'Power_2265', 15000, 7020, 3, 0),
(2267, 'Weight_2267', 'Weight_2267', 13000, 4000, 3, 0);
CREATE TABLE tblPumpElectricDriverPowerWeight (LookUpRowID INT, [Power_2265] DOUBLE, [Weight_2267] DOUBLE);
INSERT INTO tblPumpElectricDriverPowerWeight VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblPumpPowerWeightMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblPumpPowerWeightMeta VALUES
(2235, 'Power_2235', 'Power_2235', 15000, 7020, 3, 0),
(2237, 'Weight_2237', 'Weight_2237', 13000, 4000, 3, 0);
CREATE TABLE tblPumpPowerWeight (LookUpRowID INT, [Power_2235] DOUBLE, [Weight_2237] DOUBLE);
INSERT INTO tblPumpPowerWeight VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblRtfLngUnloadingMooringDataFromLngShipSizeMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblRtfLngUnloadingMooringDataFromLngShipSizeMeta VALUES
(100733, 'ShipSize', 'ShipSize', 9000, 16000, 3, 0),
(100734, 'JettyOperatingWidth', 'JettyOperatingWidth', 1000, 1000, 3, 0),
(30104003, 'inaDockOperatingWidth', 'inaDockOperatingWidth', 1000, 1000, 3, 0),
(30104004, 'inaDockManoeuvringSpace', 'inaDockManoeuvringSpace', 1000, 1000, 3, 0);
CREATE TABLE tblRtfLngUnloadingMooringDataFromLngShipSize (LookUpRowID INT, [ShipSize] DOUBLE, [JettyOperatingWidth] DOUBLE, [inaDockOperatingWidth] DOUBLE, [inaDockManoeuvringSpace] DOUBLE);
INSERT INTO tblRtfLngUnloadingMooringDataFromLngShipSize VALUES
(1, 0, 1, 1, 1),
(2, 1000000, 1, 1, 1);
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
CREATE TABLE tblRtfOnLngUnloadingRateMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblRtfOnLngUnloadingRateMeta VALUES
(100977, 'UnloadingSpeedLimited', 'UnloadingSpeedLimited', 1000, 1070, 3, 0),
(100978, 'Speed_m3perHr1Arms', 'Speed_m3perHr1Arms', 99000, 67010, 3, 0);
CREATE TABLE tblRtfOnLngUnloadingRate (LookUpRowID INT, [UnloadingSpeedLimited] DOUBLE, [Speed_m3perHr1Arms] DOUBLE);
INSERT INTO tblRtfOnLngUnloadingRate VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblRtfOnLoadCommonSchedulingMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblRtfOnLoadCommonSchedulingMeta VALUES
(242, 'ConstructionDaysTank36Ni', 'ConstructionDaysTank36Ni', 22000, 6050, 3, 0),
(243, 'ConstructionDaysTank3GMembranePrestressed', 'ConstructionDaysTank3GMembranePrestressed', 22000, 6050, 3, 0),
(244, 'ConstructionDaysTank3GMembraneSelfSupporting', 'ConstructionDaysTank3GMembraneSelfSupporting', 22000, 6050, 3, 0),
(245, 'ConstructionDaysTank9Ni', 'ConstructionDaysTank9Ni', 22000, 6050, 3, 0),
(246, 'ConstructionFactorArctic', 'ConstructionFactorArctic', 22000, 6050, 3, 0),
(247, 'ConstructionFactorInPolarIce', 'ConstructionFactorInPolarIce', 22000, 6050, 3, 0),
(248, 'ConstructionFactorMangrove', 'ConstructionFactorMangrove', 22000, 6050, 3, 0),
(249, 'ConstructionFactorMarine', 'ConstructionFactorMarine', 22000, 6050, 3, 0),
(250, 'ConstructionFactorOnshore', 'ConstructionFactorOnshore', 22000, 6050, 3, 0),
(251, 'ConstructionFactorRugged', 'ConstructionFactorRugged', 22000, 6050, 3, 0),
(252, 'ConstructionFactorTransition', 'ConstructionFactorTransition', 22000, 6050, 3, 0),
(272, 'ConstructionManhourUnitsFactorArctic', 'ConstructionManhourUnitsFactorArctic', 22000, 6050, 3, 0),
(273, 'ConstructionManhourUnitsFactorInPolarIce', 'ConstructionManhourUnitsFactorInPolarIce', 22000, 6050, 3, 0),
(274, 'ConstructionManhourUnitsFactorMangrove', 'ConstructionManhourUnitsFactorMangrove', 22000, 6050, 3, 0),
(275, 'ConstructionManhourUnitsFactorMarine', 'ConstructionManhourUnitsFactorMarine', 22000, 6050, 3, 0),
(276, 'ConstructionManhourUnitsFactorOnshore', 'ConstructionManhourUnitsFactorOnshore', 22000, 6050, 3, 0),
(277, 'ConstructionManhourUnitsFactorRugged', 'ConstructionManhourUnitsFactorRugged', 22000, 6050, 3, 0),
(278, 'ConstructionManhourUnitsFactorTransition', 'ConstructionManhourUnitsFactorTransition', 22000, 6050, 3, 0),
(279, 'ConstructionManhourUnitsLngFlowlineArctic', 'ConstructionManhourUnitsLngFlowlineArctic', 22000, 6050, 3, 0),
(280, 'ConstructionManhourUnitsLngFlowlineInPolarIce', 'ConstructionManhourUnitsLngFlowlineInPolarIce', 22000, 6050, 3, 0),
(281, 'ConstructionManhourUnitsLngFlowlineMangrove', 'ConstructionManhourUnitsLngFlowlineMangrove', 22000, 6050, 3, 0),
(282, 'ConstructionManhourUnitsLngFlowlineMarine', 'ConstructionManhourUnitsLngFlowlineMarine', 22000, 6050, 3, 0),
(283, 'ConstructionManhourUnitsLngFlowlineOnshore', 'ConstructionManhourUnitsLngFlowlineOnshore', 22000, 6050, 3, 0),
(284, 'ConstructionManhourUnitsLngFlowlineRugged', 'ConstructionManhourUnitsLngFlowlineRugged', 22000, 6050, 3, 0),
(285, 'ConstructionManhourUnitsLngFlowlineTransition', 'ConstructionManhourUnitsLngFlowlineTransition', 22000, 6050, 3, 0),
(809, 'FreightEquipmentImported', 'FreightEquipmentImported', 22000, 6050, 3, 0),
(810, 'FreightEquipmentLocal', 'FreightEquipmentLocal', 22000, 6050, 3, 0),
(811, 'FreightFabYardNonUk', 'FreightFabYardNonUk', 22000, 6050, 3, 0),
(812, 'FreightFabYardUk', 'FreightFabYardUk', 22000, 6050, 3, 0),
(1561, 'PrefabricationLabourRatePerManHourElectrical', 'PrefabricationLabourRatePerManHourElectrical', 22000, 6050, 3, 0),
(1562, 'PrefabricationLabourRatePerManHourEquipment', 'PrefabricationLabourRatePerManHourEquipment', 22000, 6050, 3, 0),
(1563, 'PrefabricationLabourRatePerManHourInstruments', 'PrefabricationLabourRatePerManHourInstruments', 22000, 6050, 3, 0),
(1564, 'PrefabricationLabourRatePerManHourOthers', 'PrefabricationLabourRatePerManHourOthers', 22000, 6050, 3, 0),
(1565, 'PrefabricationLabourRatePerManHourPiping', 'PrefabricationLabourRatePerManHourPiping', 22000, 6050, 3, 0),
(1566, 'PrefabricationLabourRatePerManHourPipingCryogenic', 'PrefabricationLabourRatePerManHourPipingCryogenic', 22000, 6050, 3, 0),
(1567, 'PrefabricationLabourRatePerManHourSteel', 'PrefabricationLabourRatePerManHourSteel', 22000, 6050, 3, 0),
(1569, 'PrefabricationManHourPerTonneElectrical', 'PrefabricationManHourPerTonneElectrical', 22000, 6050, 3, 0),
(1570, 'PrefabricationManHourPerTonneEquipment', 'PrefabricationManHourPerTonneEquipment', 22000, 6050, 3, 0),
(1571, 'PrefabricationManHourPerTonneInstruments', 'PrefabricationManHourPerTonneInstruments', 22000, 6050, 3, 0),
(1572, 'PrefabricationManHourPerTonneOthers', 'PrefabricationManHourPerTonneOthers', 22000, 6050, 3, 0),
(1573, 'PrefabricationManHourPerTonnePiping', 'PrefabricationManHourPerTonnePiping', 22000, 6050, 3, 0),
(1574, 'PrefabricationManHourPerTonneSteel', 'PrefabricationManHourPerTonneSteel', 22000, 6050, 3, 0),
(1575, 'PrefabricationManhourPerUserTonnePipingCryogenic', 'PrefabricationManhourPerUserTonnePipingCryogenic', 22000, 6050, 3, 0),
(2443, 'TimeFactorArctic', 'TimeFactorArctic', 22000, 6050, 3, 0),
(2444, 'TimeFactorInPolarIce', 'TimeFactorInPolarIce', 22000, 6050, 3, 0),
(2445, 'TimeFactorMangrove', 'TimeFactorMangrove', 22000, 6050, 3, 0),
(2446, 'TimeFactorMarine', 'TimeFactorMarine', 22000, 6050, 3, 0),
(2447, 'TimeFactorOnshore', 'TimeFactorOnshore', 22000, 6050, 3, 0),
(2448, 'TimeFactorRugged', 'TimeFactorRugged', 22000, 6050, 3, 0),
(2449, 'TimeFactorTransition', 'TimeFactorTransition', 22000, 6050, 3, 0),
(100807, 'Design01_Duration', 'Design01_Duration', 22000, 6050, 3, 0),
(100808, 'EpackTimeAssembly01_Duration', 'EpackTimeAssembly01_Duration', 22000, 6050, 3, 0),
(100809, 'ConstructionStandardTime01_Time', 'ConstructionStandardTime01_Time', 22000, 6050, 3, 0),
(100810, 'Design02_Lag', 'Design02_Lag', 22000, 6050, 3, 0),
(100811, 'Prefab_TimeOfConnection_LNGStrategy', 'Prefab_TimeOfConnection_LNGStrategy', 22000, 6050, 3, 0),
(100812, 'EpackTimeAssembly10_Lag', 'EpackTimeAssembly10_Lag', 22000, 6050, 3, 0),
(100838, 'Operation01_OperationBeginning', 'Operation01_OperationBeginning', 27000, 12020, 3, 0),
(100839, 'Prefabrication09_IsParallelTask', 'Prefabrication09_IsParallelTask', 0, 0, 3, 0),
(100840, 'Prefabrication05_PreviousOperation', 'Prefabrication05_PreviousOperation', 0, 0, 3, 0);
CREATE TABLE tblRtfOnLoadCommonScheduling (LookUpRowID INT, [ConstructionDaysTank36Ni] DOUBLE, [ConstructionDaysTank3GMembranePrestressed] DOUBLE, [ConstructionDaysTank3GMembraneSelfSupporting] DOUBLE, [ConstructionDaysTank9Ni] DOUBLE, [ConstructionFactorArctic] DOUBLE, [ConstructionFactorInPolarIce] DOUBLE, [ConstructionFactorMangrove] DOUBLE, [ConstructionFactorMarine] DOUBLE, [ConstructionFactorOnshore] DOUBLE, [ConstructionFactorRugged] DOUBLE, [ConstructionFactorTransition] DOUBLE, [ConstructionManhourUnitsFactorArctic] DOUBLE, [ConstructionManhourUnitsFactorInPolarIce] DOUBLE, [ConstructionManhourUnitsFactorMangrove] DOUBLE, [ConstructionManhourUnitsFactorMarine] DOUBLE, [ConstructionManhourUnitsFactorOnshore] DOUBLE, [ConstructionManhourUnitsFactorRugged] DOUBLE, [ConstructionManhourUnitsFactorTransition] DOUBLE, [ConstructionManhourUnitsLngFlowlineArctic] DOUBLE, [ConstructionManhourUnitsLngFlowlineInPolarIce] DOUBLE, [ConstructionManhourUnitsLngFlowlineMangrove] DOUBLE, [ConstructionManhourUnitsLngFlowlineMarine] DOUBLE, [ConstructionManhourUnitsLngFlowlineOnshore] DOUBLE, [ConstructionManhourUnitsLngFlowlineRugged] DOUBLE, [ConstructionManhourUnitsLngFlowlineTransition] DOUBLE, [FreightEquipmentImported] DOUBLE, [FreightEquipmentLocal] DOUBLE, [FreightFabYardNonUk] DOUBLE, [FreightFabYardUk] DOUBLE, [PrefabricationLabourRatePerManHourElectrical] DOUBLE, [PrefabricationLabourRatePerManHourEquipment] DOUBLE, [PrefabricationLabourRatePerManHourInstruments] DOUBLE, [PrefabricationLabourRatePerManHourOthers] DOUBLE, [PrefabricationLabourRatePerManHourPiping] DOUBLE, [PrefabricationLabourRatePerManHourPipingCryogenic] DOUBLE, [PrefabricationLabourRatePerManHourSteel] DOUBLE, [PrefabricationManHourPerTonneElectrical] DOUBLE, [PrefabricationManHourPerTonneEquipment] DOUBLE, [PrefabricationManHourPerTonneInstruments] DOUBLE, [PrefabricationManHourPerTonneOthers] DOUBLE, [PrefabricationManHourPerTonnePiping] DOUBLE, [PrefabricationManHourPerTonneSteel] DOUBLE, [PrefabricationManhourPerUserTonnePipingCryogenic] DOUBLE, [TimeFactorArctic] DOUBLE, [TimeFactorInPolarIce] DOUBLE, [TimeFactorMangrove] DOUBLE, [TimeFactorMarine] DOUBLE, [TimeFactorOnshore] DOUBLE, [TimeFactorRugged] DOUBLE, [TimeFactorTransition] DOUBLE, [Design01_Duration] DOUBLE, [EpackTimeAssembly01_Duration] DOUBLE, [ConstructionStandardTime01_Time] DOUBLE, [Design02_Lag] DOUBLE, [Prefab_TimeOfConnection_LNGStrategy] DOUBLE, [EpackTimeAssembly10_Lag] DOUBLE, [Operation01_OperationBeginning] TEXT, [Prefabrication09_IsParallelTask] BIT, [Prefabrication05_PreviousOperation] TEXT);
INSERT INTO tblRtfOnLoadCommonScheduling VALUES
(1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 'row1', 1, 'row1'),
(2, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 'row2', 0, 'row2');
CREATE TABLE tblRtfOnLoadTimeDerivedConstructionTankDaysTimePerSizeMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblRtfOnLoadTimeDerivedConstructionTankDaysTimePerSizeMeta VALUES
(100778, 'TimePerLngStorage09_RefLngStorage9NiVolume', 'TimePerLngStorage09_RefLngStorage9NiVolume', 9000, 16000, 3, 0),
(100779, 'TimePerLngStorage15_ConstructionTime9Ni', 'TimePerLngStorage15_ConstructionTime9Ni', 22000, 6050, 3, 0),
(100780, 'TimePerLngStorage10_RefLngStorage36NiVolume', 'TimePerLngStorage10_RefLngStorage36NiVolume', 9000, 16000, 3, 0),
(100781, 'TimePerLngStorage16_ConstructionTime36Ni', 'TimePerLngStorage16_ConstructionTime36Ni', 22000, 6050, 3, 0),
(100782, 'TimePerLngStorage11_RefLngStorage3GMembranePrestressedVolume', 'TimePerLngStorage11_RefLngStorage3GMembranePrestressedVolume', 9000, 16000, 3, 0),
(100783, 'TimePerLngStorage17_ConstructionTime3GMembranePrestressed', 'TimePerLngStorage17_ConstructionTime3GMembranePrestressed', 22000, 6050, 3, 0),
(100784, 'TimePerLngStorage12_RefLngStorage3GMembraneSelfSupportingVolume', 'TimePerLngStorage12_RefLngStorage3GMembraneSelfSupportingVolume', 9000, 16000, 3, 0),
(100785, 'TimePerLngStorage18_ConstructionTime3GMembraneSelfSupporting', 'TimePerLngStorage18_ConstructionTime3GMembraneSelfSupporting', 22000, 6050, 3, 0);
CREATE TABLE tblRtfOnLoadTimeDerivedConstructionTankDaysTimePerSize (LookUpRowID INT, [TimePerLngStorage09_RefLngStorage9NiVolume] DOUBLE, [TimePerLngStorage15_ConstructionTime9Ni] DOUBLE, [TimePerLngStorage10_RefLngStorage36NiVolume] DOUBLE, [TimePerLngStorage16_ConstructionTime36Ni] DOUBLE, [TimePerLngStorage11_RefLngStorage3GMembranePrestressedVolume] DOUBLE, [TimePerLngStorage17_ConstructionTime3GMembranePrestressed] DOUBLE, [TimePerLngStorage12_RefLngStorage3GMembraneSelfSupportingVolume] DOUBLE, [TimePerLngStorage18_ConstructionTime3GMembraneSelfSupporting] DOUBLE);
INSERT INTO tblRtfOnLoadTimeDerivedConstructionTankDaysTimePerSize VALUES
(1, 0, 1, 0, 1, 0, 1, 0, 1),
(2, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1);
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
CREATE TABLE tblSEScheduleConvMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblSEScheduleConvMeta VALUES
(100723, 'DesignDuration', 'DesignDuration', 22000, 6050, 3, 0),
(100724, 'EquipmentDuration', 'EquipmentDuration', 22000, 6050, 3, 0),
(100725, 'MaterialsDuration', 'MaterialsDuration', 22000, 6050, 3, 0),
(100726, 'FabricationDuration', 'FabricationDuration', 22000, 6050, 3, 0),
(100727, 'FirstConversionMobDemobInstall', 'FirstConversionMobDemobInstall', 22000, 6050, 3, 0),
(100728, 'DesignLag', 'DesignLag', 22000, 6050, 3, 0),
(100729, 'EquipmentLag', 'EquipmentLag', 22000, 6050, 3, 0),
(100730, 'MaterialsLag', 'MaterialsLag', 22000, 6050, 3, 0),
(100731, 'FabricationLag', 'FabricationLag', 22000, 6050, 3, 0),
(100732, 'FirstConversionMobDemobInstallLag', 'FirstConversionMobDemobInstallLag', 22000, 6050, 3, 0);
CREATE TABLE tblSEScheduleConv (LookUpRowID INT, [DesignDuration] DOUBLE, [EquipmentDuration] DOUBLE, [MaterialsDuration] DOUBLE, [FabricationDuration] DOUBLE, [FirstConversionMobDemobInstall] DOUBLE, [DesignLag] DOUBLE, [EquipmentLag] DOUBLE, [MaterialsLag] DOUBLE, [FabricationLag] DOUBLE, [FirstConversionMobDemobInstallLag] DOUBLE);
INSERT INTO tblSEScheduleConv VALUES
(1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1),
(2, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1);
CREATE TABLE tblSEScheduleLinksMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblSEScheduleLinksMeta VALUES
(100819, 'ActivityColumn', 'ActivityColumn', 0, 0, 3, 0),
(100820, 'HasLinkedToActivityColumn', 'HasLinkedToActivityColumn', 0, 0, 3, 0),
(100821, 'LinksToColumn', 'LinksToColumn', 0, 0, 3, 0);
CREATE TABLE tblSEScheduleLinks (LookUpRowID INT, [ActivityColumn] TEXT, [HasLinkedToActivityColumn] BIT, [LinksToColumn] TEXT);
INSERT INTO tblSEScheduleLinks VALUES
(1, 'row1', 1, 'row1'),
(2, 'row2', 0, 'row2');
CREATE TABLE tblSEScheduleNewMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblSEScheduleNewMeta VALUES
(100713, 'DesignDuration', 'DesignDuration', 22000, 6050, 3, 0),
(100714, 'EquipmentDuration', 'EquipmentDuration', 22000, 6050, 3, 0),
(100715, 'MaterialsDuration', 'MaterialsDuration', 22000, 6050, 3, 0),
(100716, 'FabricationDuration', 'FabricationDuration', 22000, 6050, 3, 0),
(100717, 'MobDemobInstall', 'MobDemobInstall', 22000, 6050, 3, 0),
(100718, 'DesignLag', 'DesignLag', 22000, 6050, 3, 0),
(100719, 'EquipmentLag', 'EquipmentLag', 22000, 6050, 3, 0),
(100720, 'MaterialsLag', 'MaterialsLag', 22000, 6050, 3, 0),
(100721, 'FabricationLag', 'FabricationLag', 22000, 6050, 3, 0),
(100722, 'MobDemobInstallLag', 'MobDemobInstallLag', 22000, 6050, 3, 0);
CREATE TABLE tblSEScheduleNew (LookUpRowID INT, [DesignDuration] DOUBLE, [EquipmentDuration] DOUBLE, [MaterialsDuration] DOUBLE, [FabricationDuration] DOUBLE, [MobDemobInstall] DOUBLE, [DesignLag] DOUBLE, [EquipmentLag] DOUBLE, [MaterialsLag] DOUBLE, [FabricationLag] DOUBLE, [MobDemobInstallLag] DOUBLE);
INSERT INTO tblSEScheduleNew VALUES
(1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1),
(2, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1);
CREATE TABLE tblSSScheduleTXFixedMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblSSScheduleTXFixedMeta VALUES
(100565, 'NotExist_100565', 'NotExist_100565', 22000, 6050, 3, 0),
(100566, 'tblSSScheduleFixedEngDesClosed', 'tblSSScheduleFixedEngDesClosed', 22000, 6050, 3, 0),
(100567, 'tblSSScheduleFixedDrill', 'tblSSScheduleFixedDrill', 22000, 6050, 3, 0),
(100568, 'tblSSScheduleFixedComplete', 'tblSSScheduleFixedComplete', 22000, 6050, 3, 0),
(100569, 'tblSSScheduleFixedLagScheduleEngDesClosed', 'tblSSScheduleFixedLagScheduleEngDesClosed', 22000, 6050, 3, 0),
(100570, 'tblSSScheduleFixedLagScheduleDrill', 'tblSSScheduleFixedLagScheduleDrill', 22000, 6050, 3, 0),
(100571, 'tblSSScheduleFixedLagScheduleComplete', 'tblSSScheduleFixedLagScheduleComplete', 22000, 6050, 3, 0),
(100572, 'tblSSScheduleFixedLagScheduleInstall', 'tblSSScheduleFixedLagScheduleInstall', 22000, 6050, 3, 0),
(100573, 'tblSSScheduleFixedLagScheduleTieIn', 'tblSSScheduleFixedLagScheduleTieIn', 22000, 6050, 3, 0),
(100574, 'NInstall_FixedSub', 'NInstall_FixedSub', 0, 0, 3, 0),
(100660, 'NotExist_100660', 'NotExist_100660', 22000, 6050, 3, 0),
(100661, 'tblSSScheduleFloatEngDesClosed', 'tblSSScheduleFloatEngDesClosed', 22000, 6050, 3, 0),
(100662, 'tblSSScheduleFloatDrill', 'tblSSScheduleFloatDrill', 22000, 6050, 3, 0),
(100663, 'tblSSScheduleFloatComplete', 'tblSSScheduleFloatComplete', 22000, 6050, 3, 0),
(100669, 'NInstall_FloatSub', 'NInstall_FloatSub', 0, 0, 3, 0);
CREATE TABLE tblSSScheduleTXFixed (LookUpRowID INT, [NotExist_100565] DOUBLE, [tblSSScheduleFixedEngDesClosed] DOUBLE, [tblSSScheduleFixedDrill] DOUBLE, [tblSSScheduleFixedComplete] DOUBLE, [tblSSScheduleFixedLagScheduleEngDesClosed] DOUBLE, [tblSSScheduleFixedLagScheduleDrill] DOUBLE, [tblSSScheduleFixedLagScheduleComplete] DOUBLE, [tblSSScheduleFixedLagScheduleInstall] DOUBLE, [tblSSScheduleFixedLagScheduleTieIn] DOUBLE, [NInstall_FixedSub] DOUBLE, [NotExist_100660] DOUBLE, [tblSSScheduleFloatEngDesClosed] DOUBLE, [tblSSScheduleFloatDrill] DOUBLE, [tblSSScheduleFloatComplete] DOUBLE, [NInstall_FloatSub] DOUBLE);
INSERT INTO tblSSScheduleTXFixed VALUES
(1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 1, 1, 1, 1, 0),
(2, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1000000, 1, 1, 1, 1, 1000000);
CREATE TABLE tblScheduleActivityCostDistributionMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblScheduleActivityCostDistributionMeta VALUES
(100670, 'Code', 'Code', 0, 0, 3, 0),
(100671, 'Period1DownPayment', 'Period1DownPayment', 0, 0, 3, 0),
(100672, 'Period2DownPayment', 'Period2DownPayment', 0, 0, 3, 0),
(100673, 'Period3DownPayment', 'Period3DownPayment', 0, 0, 3, 0),
(100674, 'Period1Time', 'Period1Time', 0, 0, 3, 0),
(100675, 'Period2Time', 'Period2Time', 0, 0, 3, 0),
(100676, 'Period3Time', 'Period3Time', 0, 0, 3, 0),
(100967, 'ActivityCode', 'ActivityCode', 0, 0, 3, 0),
(100968, 'CostDistributionType', 'CostDistributionType', 0, 0, 3, 0);
CREATE TABLE tblScheduleActivityCostDistribution (LookUpRowID INT, [Code] DOUBLE, [Period1DownPayment] DOUBLE, [Period2DownPayment] DOUBLE, [Period3DownPayment] DOUBLE, [Period1Time] DOUBLE, [Period2Time] DOUBLE, [Period3Time] DOUBLE, [ActivityCode] TEXT, [CostDistributionType] TEXT);
INSERT INTO tblScheduleActivityCostDistribution VALUES
(1, 0, 1, 1, 1, 1, 1, 1, 'row1', 'row1'),
(2, 1000000, 1, 1, 1, 1, 1, 1, 'row2', 'row2');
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
CREATE TABLE tblTXScheduleCExtraMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblTXScheduleCExtraMeta VALUES
(100647, 'Moving_Duration_h', 'Moving_Duration_h', 22000, 6020, 3, 0),
(100648, 'Positioning_Duration_h', 'Positioning_Duration_h', 22000, 6020, 3, 0),
(100649, 'Jacking_Duration_h', 'Jacking_Duration_h', 22000, 6020, 3, 0),
(100650, 'Lifting_Duration_h', 'Lifting_Duration_h', 22000, 6020, 3, 0),
(100651, 'AssemblyBoltingAndWelding_Duration_h', 'AssemblyBoltingAndWelding_Duration_h', 22000, 6020, 3, 0),
(100652, 'FinalHookup_Duration_h', 'FinalHookup_Duration_h', 22000, 6020, 3, 0),
(100653, 'Moving_Lag_h', 'Moving_Lag_h', 22000, 6020, 3, 0),
(100654, 'Positioning_Lag_h', 'Positioning_Lag_h', 22000, 6020, 3, 0),
(100655, 'Jacking_Lag_h', 'Jacking_Lag_h', 22000, 6020, 3, 0),
(100656, 'Lifting_Lag_h', 'Lifting_Lag_h', 22000, 6020, 3, 0),
(100657, 'AssemblyBoltingAndWelding_Lag_h', 'AssemblyBoltingAndWelding_Lag_h', 22000, 6020, 3, 0),
(100658, 'FinalHookup_Lag_h', 'FinalHookup_Lag_h', 22000, 6020, 3, 0),
(100659, 'TopsideTotalWeight_te', 'TopsideTotalWeight_te', 13000, 4010, 3, 0);
CREATE TABLE tblTXScheduleCExtra (LookUpRowID INT, [Moving_Duration_h] DOUBLE, [Positioning_Duration_h] DOUBLE, [Jacking_Duration_h] DOUBLE, [Lifting_Duration_h] DOUBLE, [AssemblyBoltingAndWelding_Duration_h] DOUBLE, [FinalHookup_Duration_h] DOUBLE, [Moving_Lag_h] DOUBLE, [Positioning_Lag_h] DOUBLE, [Jacking_Lag_h] DOUBLE, [Lifting_Lag_h] DOUBLE, [AssemblyBoltingAndWelding_Lag_h] DOUBLE, [FinalHookup_Lag_h] DOUBLE, [TopsideTotalWeight_te] DOUBLE);
INSERT INTO tblTXScheduleCExtra VALUES
(1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0),
(2, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1000000);
CREATE TABLE tblTXScheduleFixedIntMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblTXScheduleFixedIntMeta VALUES
(100613, 'OperatingWeight_te_3_4', 'OperatingWeight_te_3_4', 13000, 4010, 3, 0),
(100614, 'Moving_Duration_h', 'Moving_Duration_h', 22000, 6020, 3, 0),
(100615, 'Positioning_Duration_h', 'Positioning_Duration_h', 22000, 6020, 3, 0),
(100616, 'Jacking_Duration_h', 'Jacking_Duration_h', 22000, 6020, 3, 0),
(100617, 'Lifting_Duration_h', 'Lifting_Duration_h', 22000, 6020, 3, 0),
(100618, 'AssemblyBoltingAndWelding_Duration_h', 'AssemblyBoltingAndWelding_Duration_h', 22000, 6020, 3, 0),
(100619, 'FinalHookup_Duration_h', 'FinalHookup_Duration_h', 22000, 6020, 3, 0),
(100620, 'Moving_Lag_h', 'Moving_Lag_h', 22000, 6020, 3, 0),
(100621, 'Positioning_Lag_h', 'Positioning_Lag_h', 22000, 6020, 3, 0),
(100622, 'Jacking_Lag_h', 'Jacking_Lag_h', 22000, 6020, 3, 0),
(100623, 'Lifting_Lag_h', 'Lifting_Lag_h', 22000, 6020, 3, 0),
(100624, 'AssemblyBoltingAndWelding_Lag_h', 'AssemblyBoltingAndWelding_Lag_h', 22000, 6020, 3, 0),
(100625, 'FinalHookup_Lag_h', 'FinalHookup_Lag_h', 22000, 6020, 3, 0);
CREATE TABLE tblTXScheduleFixedInt (LookUpRowID INT, [OperatingWeight_te_3_4] DOUBLE, [Moving_Duration_h] DOUBLE, [Positioning_Duration_h] DOUBLE, [Jacking_Duration_h] DOUBLE, [Lifting_Duration_h] DOUBLE, [AssemblyBoltingAndWelding_Duration_h] DOUBLE, [FinalHookup_Duration_h] DOUBLE, [Moving_Lag_h] DOUBLE, [Positioning_Lag_h] DOUBLE, [Jacking_Lag_h] DOUBLE, [Lifting_Lag_h] DOUBLE, [AssemblyBoltingAndWelding_Lag_h] DOUBLE, [FinalHookup_Lag_h] DOUBLE);
INSERT INTO tblTXScheduleFixedInt VALUES
(1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1),
(2, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1);
CREATE TABLE tblTXScheduleFixedModMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblTXScheduleFixedModMeta VALUES
(100600, 'OperatingWeight_te_3_4', 'OperatingWeight_te_3_4', 13000, 4010, 3, 0),
(100601, 'Moving_Duration_h', 'Moving_Duration_h', 22000, 6020, 3, 0),
(100602, 'Positioning_Duration_h', 'Positioning_Duration_h', 22000, 6020, 3, 0),
(100603, 'Jacking_Duration_h', 'Jacking_Duration_h', 22000, 6020, 3, 0),
(100604, 'Lifting_Duration_h', 'Lifting_Duration_h', 22000, 6020, 3, 0),
(100605, 'AssemblyBoltingAndWelding_Duration_h', 'AssemblyBoltingAndWelding_Duration_h', 22000, 6020, 3, 0),
(100606, 'FinalHookup_Duration_h', 'FinalHookup_Duration_h', 22000, 6020, 3, 0),
(100607, 'Moving_Lag_h', 'Moving_Lag_h', 22000, 6020, 3, 0),
(100608, 'Positioning_Lag_h', 'Positioning_Lag_h', 22000, 6020, 3, 0),
(100609, 'Jacking_Lag_h', 'Jacking_Lag_h', 22000, 6020, 3, 0),
(100610, 'Lifting_Lag_h', 'Lifting_Lag_h', 22000, 6020, 3, 0),
(100611, 'AssemblyBoltingAndWelding_Lag_h', 'AssemblyBoltingAndWelding_Lag_h', 22000, 6020, 3, 0),
(100612, 'FinalHookup_Lag_h', 'FinalHookup_Lag_h', 22000, 6020, 3, 0);
CREATE TABLE tblTXScheduleFixedMod (LookUpRowID INT, [OperatingWeight_te_3_4] DOUBLE, [Moving_Duration_h] DOUBLE, [Positioning_Duration_h] DOUBLE, [Jacking_Duration_h] DOUBLE, [Lifting_Duration_h] DOUBLE, [AssemblyBoltingAndWelding_Duration_h] DOUBLE, [FinalHookup_Duration_h] DOUBLE, [Moving_Lag_h] DOUBLE, [Positioning_Lag_h] DOUBLE, [Jacking_Lag_h] DOUBLE, [Lifting_Lag_h] DOUBLE, [AssemblyBoltingAndWelding_Lag_h] DOUBLE, [FinalHookup_Lag_h] DOUBLE);
INSERT INTO tblTXScheduleFixedMod VALUES
(1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1),
(2, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1);
CREATE TABLE tblTXScheduleFloaterMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblTXScheduleFloaterMeta VALUES
(100587, 'OperatingWeight_te_3_4', 'OperatingWeight_te_3_4', 13000, 4010, 3, 0),
(100588, 'Moving_Duration_h', 'Moving_Duration_h', 22000, 6020, 3, 0),
(100589, 'Positioning_Duration_h', 'Positioning_Duration_h', 22000, 6020, 3, 0),
(100590, 'Jacking_Duration_h', 'Jacking_Duration_h', 22000, 6020, 3, 0),
(100591, 'Lifting_Duration_h', 'Lifting_Duration_h', 22000, 6020, 3, 0),
(100592, 'AssemblyBoltingAndWelding_Duration_h', 'AssemblyBoltingAndWelding_Duration_h', 22000, 6020, 3, 0),
(100593, 'FinalHookup_Duration_h', 'FinalHookup_Duration_h', 22000, 6020, 3, 0),
(100594, 'Moving_Lag_h', 'Moving_Lag_h', 22000, 6020, 3, 0),
(100595, 'Positioning_Lag_h', 'Positioning_Lag_h', 22000, 6020, 3, 0),
(100596, 'Jacking_Lag_h', 'Jacking_Lag_h', 22000, 6020, 3, 0),
(100597, 'Lifting_Lag_h', 'Lifting_Lag_h', 22000, 6020, 3, 0),
(100598, 'AssemblyBoltingAndWelding_Lag_h', 'AssemblyBoltingAndWelding_Lag_h', 22000, 6020, 3, 0),
(100599, 'FinalHookup_Lag_h', 'FinalHookup_Lag_h', 22000, 6020, 3, 0);
CREATE TABLE tblTXScheduleFloater (LookUpRowID INT, [OperatingWeight_te_3_4] DOUBLE, [Moving_Duration_h] DOUBLE, [Positioning_Duration_h] DOUBLE, [Jacking_Duration_h] DOUBLE, [Lifting_Duration_h] DOUBLE, [AssemblyBoltingAndWelding_Duration_h] DOUBLE, [FinalHookup_Duration_h] DOUBLE, [Moving_Lag_h] DOUBLE, [Positioning_Lag_h] DOUBLE, [Jacking_Lag_h] DOUBLE, [Lifting_Lag_h] DOUBLE, [AssemblyBoltingAndWelding_Lag_h] DOUBLE, [FinalHookup_Lag_h] DOUBLE);
INSERT INTO tblTXScheduleFloater VALUES
(1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1),
(2, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1);
CREATE TABLE tblUDScheduleMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblUDScheduleMeta VALUES
(100575, 'Unknown', 'Unknown', 22000, 6050, 3, 0),
(100576, 'EquipmentDuration', 'EquipmentDuration', 22000, 6050, 3, 0),
(100577, 'MaterialsDuration', 'MaterialsDuration', 22000, 6050, 3, 0),
(100578, 'FabricationDuration', 'FabricationDuration', 22000, 6050, 3, 0),
(100579, 'InstallationDuration', 'InstallationDuration', 22000, 6050, 3, 0),
(100580, 'DesignDuration', 'DesignDuration', 22000, 6050, 3, 0),
(100581, 'DeliverEquipmentLag', 'DeliverEquipmentLag', 22000, 6050, 3, 0),
(100582, 'DeliverMaterialsLag', 'DeliverMaterialsLag', 22000, 6050, 3, 0),
(100583, 'FabricationLag', 'FabricationLag', 22000, 6050, 3, 0),
(100584, 'InstallationLag', 'InstallationLag', 22000, 6050, 3, 0),
(100585, 'DesignLag', 'DesignLag', 22000, 6050, 3, 0),
(100586, 'ProjManLag', 'ProjManLag', 22000, 6050, 3, 0);
CREATE TABLE tblUDSchedule (LookUpRowID INT, [Unknown] DOUBLE, [EquipmentDuration] DOUBLE, [MaterialsDuration] DOUBLE, [FabricationDuration] DOUBLE, [InstallationDuration] DOUBLE, [DesignDuration] DOUBLE, [DeliverEquipmentLag] DOUBLE, [DeliverMaterialsLag] DOUBLE, [FabricationLag] DOUBLE, [InstallationLag] DOUBLE, [DesignLag] DOUBLE, [ProjManLag] DOUBLE);
INSERT INTO tblUDSchedule VALUES
(1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1),
(2, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1);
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
CREATE TABLE tblWEMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblWEMeta VALUES
(100741, 'Test_Facilities_Oil', 'Test_Facilities_Oil', 19000, 10010, 3, 0),
(100742, 'Test_Facilities_Oil_weight', 'Test_Facilities_Oil_weight', 13000, 4010, 3, 0);
CREATE TABLE tblWE (LookUpRowID INT, [Test_Facilities_Oil] DOUBLE, [Test_Facilities_Oil_weight] DOUBLE);
INSERT INTO tblWE VALUES
(1, 0, 1),
(2, 1000000, 1);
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
(100847, 'throughput', 'throughput', 0, 0, 3, 0),
(100848, 'weight_100848', 'weight_100848', 0, 0, 3, 0);
CREATE TABLE tblWIFineFilterWeights (LookUpRowID INT, [CAPACITY] DOUBLE, [WEIGHT_100846] DOUBLE, [throughput] DOUBLE, [weight_100848] DOUBLE);
INSERT INTO tblWIFineFilterWeights VALUES
(1, 0, 1, 0, 1),
(2, 1000000, 1, 1000000, 1);
CREATE TABLE tblWIVacuumDeaeratorWeightsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblWIVacuumDeaeratorWeightsMeta VALUES
(100841, 'CAPACITY', 'CAPACITY', 35000, 17030, 3, 0),
(100842, 'WEIGHT_100842', 'WEIGHT_100842', 13000, 4010, 3, 0),
(100843, 'throughput', 'throughput', 0, 0, 3, 0),
(100844, 'weight_100844', 'weight_100844', 0, 0, 3, 0);
CREATE TABLE tblWIVacuumDeaeratorWeights (LookUpRowID INT, [CAPACITY] DOUBLE, [WEIGHT_100842] DOUBLE, [throughput] DOUBLE, [weight_100844] DOUBLE);
INSERT INTO tblWIVacuumDeaeratorWeights VALUES
(1, 0, 1, 0, 1),
(2, 1000000, 1, 1000000, 1);
CREATE TABLE Overall (ContractingStrategyName TEXT, CreatedTime DATETIME, CreatedBy TEXT, LastModified DATETIME, LastModifiedBy TEXT, [GUID] TEXT, VersionMajor SMALLINT, VersionMinor SMALLINT, VersionRevision SMALLINT, IsTemplate BIT);
INSERT INTO Overall VALUES ('Technical data', '2024-01-01 00:00:00', 'Questor', '2024-01-01 00:00:00', 'Questor', '{00000000-0000-0000-0000-000000000002}', 8, 0, 0, -1);
