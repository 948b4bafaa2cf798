-- TechGlobal.sql: global technical database, in plain SQL text,
-- written by make_sql.py from the program's callers (each data item and table it looks up
-- has a row with a plain value). The OleDb stand-in (stubs/OleDb) builds the SQLite database from
-- this text the first time the program opens the file.

CREATE TABLE TechnicalData (DataID INT PRIMARY KEY, enumName TEXT, DataValue DOUBLE, UnitTypeID INT, UnitID INT, DataPointer TEXT, IsCurrency BIT, CostCentreID INT, ComponentCentreID INT, DataTextReminder TEXT, DataTypeID INT, ShowToUser BIT, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TechnicalData VALUES
(14, 'AcidicByCO2', 1, 68000, 46000, NULL, 0, 0, 0, 'AcidicByCO2', 0, -1, 0, NULL, NULL, NULL),
(16, 'AerogelThermalConductivities', 1, 54000, 34010, NULL, 0, 0, 0, 'AerogelThermalConductivities', 0, -1, 0, NULL, NULL, NULL),
(19, 'AmbientReferenceTemperature', 1, 17000, 8010, NULL, 0, 0, 0, 'AmbientReferenceTemperature', 0, -1, 0, NULL, NULL, NULL),
(20, 'ArmFlowRateMax', NULL, 0, 0, 'ArmFlowRateMax', 0, 0, 0, 'ArmFlowRateMax', 0, -1, 0, NULL, NULL, NULL),
(24, 'AverageSeabedTemperature', 1, 17000, 8010, NULL, 0, 0, 0, 'AverageSeabedTemperature', 0, -1, 0, NULL, NULL, NULL),
(25, 'Aviation_RatioPersons_UAvFueR', 1, 13000, 4010, NULL, 0, 0, 0, 'Aviation_RatioPersons_UAvFueR', 0, -1, 0, NULL, NULL, NULL),
(101, 'BULK_TerminalStoragePressurisedElectrical', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalStoragePressurisedElectrical', 0, -1, 0, NULL, NULL, NULL),
(109, 'BULK_TerminalUtilities_ChemicalInjectionAndStorage_Piping', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_ChemicalInjectionAndStorage_Piping', 0, -1, 0, NULL, NULL, NULL),
(110, 'BULK_TerminalUtilities_ChemicalInjectionAndStorage_Steelworks', 1, 73000, 50000, NULL, 0, 0, 0, 'BULK_TerminalUtilities_ChemicalInjectionAndStorage_Steelworks', 0, -1, 0, NULL, NULL, NULL),
(175, 'BulletVesselVapourSpace', 1, 0, 0, NULL, 0, 0, 0, 'BulletVesselVapourSpace', 0, -1, 0, NULL, NULL, NULL),
(185, 'COMPRESSOR_HP_CUTOFF', 1, 15000, 7020, NULL, 0, 0, 0, 'COMPRESSOR_HP_CUTOFF', 0, -1, 0, NULL, NULL, NULL),
(186, 'COMPS_PER_TRAIN', 1, 0, 0, NULL, 0, 0, 0, 'COMPS_PER_TRAIN', 0, -1, 0, NULL, NULL, NULL),
(189, 'CardUserDefineCertificationCostPercent', 1, 0, 0, NULL, 0, 0, 0, 'CardUserDefineCertificationCostPercent', 0, -1, 0, NULL, NULL, NULL),
(190, 'CardUserDefineCertificationCostPercent_DefaultTypes', 1, 0, 0, NULL, 0, 0, 0, 'CardUserDefineCertificationCostPercent_DefaultTypes', 0, -1, 0, NULL, NULL, NULL),
(192, 'CardUserDefineEquipmentCostFreightPercent', 1, 0, 0, NULL, 0, 0, 0, 'CardUserDefineEquipmentCostFreightPercent', 0, -1, 0, NULL, NULL, NULL),
(193, 'CardUserDefineEquipmentCostFreightPercent_DefaultTypes', 1, 0, 0, NULL, 0, 0, 0, 'CardUserDefineEquipmentCostFreightPercent_DefaultTypes', 0, -1, 0, NULL, NULL, NULL),
(194, 'CardUserDefineInsuranceCostPercent', 1, 0, 0, NULL, 0, 0, 0, 'CardUserDefineInsuranceCostPercent', 0, -1, 0, NULL, NULL, NULL),
(195, 'CardUserDefineInsuranceCostPercent_DefaultTypes', 1, 0, 0, NULL, 0, 0, 0, 'CardUserDefineInsuranceCostPercent_DefaultTypes', 0, -1, 0, NULL, NULL, NULL),
(196, 'CardUserDefineMaterialCostFreightPercent', 1, 0, 0, NULL, 0, 0, 0, 'CardUserDefineMaterialCostFreightPercent', 0, -1, 0, NULL, NULL, NULL),
(197, 'CardUserDefineMaterialCostFreightPercent_DefaultTypes', 1, 0, 0, NULL, 0, 0, 0, 'CardUserDefineMaterialCostFreightPercent_DefaultTypes', 0, -1, 0, NULL, NULL, NULL),
(205, 'ChemicalDosageTopsideOther', 1, 38000, 21000, NULL, 0, 0, 0, 'ChemicalDosageTopsideOther', 0, -1, 0, NULL, NULL, NULL),
(208, 'ChemicalInjection_Percent', 1, 0, 0, NULL, 0, 0, 0, 'ChemicalInjection_Percent', 0, -1, 0, NULL, NULL, NULL),
(209, 'ChemicalInjection_StorageTables', NULL, 0, 0, 'TabTFSafety', 0, 0, 0, 'ChemicalInjection_StorageTables', 0, -1, 0, NULL, NULL, NULL),
(214, 'ClosedDrains_AtmosphericStoragePercent', 1, 0, 0, NULL, 0, 0, 0, 'ClosedDrains_AtmosphericStoragePercent', 0, -1, 0, NULL, NULL, NULL),
(215, 'ClosedDrains_EmergencyPowerPercentTables', 1, 0, 0, NULL, 0, 0, 0, 'ClosedDrains_EmergencyPowerPercentTables', 0, -1, 0, NULL, NULL, NULL),
(216, 'ClosedDrains_GasolineExportPumpingPercent', 1, 0, 0, NULL, 0, 0, 0, 'ClosedDrains_GasolineExportPumpingPercent', 0, -1, 0, NULL, NULL, NULL),
(217, 'ClosedDrains_LPGExportPumpingPercent', 1, 0, 0, NULL, 0, 0, 0, 'ClosedDrains_LPGExportPumpingPercent', 0, -1, 0, NULL, NULL, NULL),
(218, 'ClosedDrains_NGLExportPumpingPercent', 1, 0, 0, NULL, 0, 0, 0, 'ClosedDrains_NGLExportPumpingPercent', 0, -1, 0, NULL, NULL, NULL),
(219, 'ClosedDrains_OilExportMeteringPercent', 1, 0, 0, NULL, 0, 0, 0, 'ClosedDrains_OilExportMeteringPercent', 0, -1, 0, NULL, NULL, NULL),
(220, 'ClosedDrains_OilExportPumpingPercent', 1, 0, 0, NULL, 0, 0, 0, 'ClosedDrains_OilExportPumpingPercent', 0, -1, 0, NULL, NULL, NULL),
(221, 'ClosedDrains_PressurisedStoragePercent', 1, 0, 0, NULL, 0, 0, 0, 'ClosedDrains_PressurisedStoragePercent', 0, -1, 0, NULL, NULL, NULL),
(222, 'Closed_Factor_UCloseD_UGexp', 1, 0, 0, NULL, 0, 0, 0, 'Closed_Factor_UCloseD_UGexp', 0, -1, 0, NULL, NULL, NULL),
(223, 'Closed_Factor_UCloseD_UGflash', 1, 0, 0, NULL, 0, 0, 0, 'Closed_Factor_UCloseD_UGflash', 0, -1, 0, NULL, NULL, NULL),
(224, 'Closed_Factor_UCloseD_UGiProc', 1, 0, 0, NULL, 0, 0, 0, 'Closed_Factor_UCloseD_UGiProc', 0, -1, 0, NULL, NULL, NULL),
(225, 'Closed_Factor_UCloseD_UGinj', 1, 0, 0, NULL, 0, 0, 0, 'Closed_Factor_UCloseD_UGinj', 0, -1, 0, NULL, NULL, NULL),
(226, 'Closed_Factor_UCloseD_UOil', 1, 0, 0, NULL, 0, 0, 0, 'Closed_Factor_UCloseD_UOil', 0, -1, 0, NULL, NULL, NULL),
(227, 'Closed_Factor_UCloseD_UWell', 1, 0, 0, NULL, 0, 0, 0, 'Closed_Factor_UCloseD_UWell', 0, -1, 0, NULL, NULL, NULL),
(228, 'CollapseFactorPerMaterial', NULL, 0, 0, 'CollapseFactorPerMaterial', 0, 0, 0, 'CollapseFactorPerMaterial', 0, -1, 0, NULL, NULL, NULL),
(234, 'CompressionEquipmentClosedDrainsFactor', 1, 0, 0, NULL, 0, 0, 0, 'CompressionEquipmentClosedDrainsFactor', 0, -1, 0, NULL, NULL, NULL),
(235, 'CompressionEquipmentDieselStorageFactor', 1, 0, 0, NULL, 0, 0, 0, 'CompressionEquipmentDieselStorageFactor', 0, -1, 0, NULL, NULL, NULL),
(236, 'CompressionEquipmentFlareAndVentFactor', 1, 0, 0, NULL, 0, 0, 0, 'CompressionEquipmentFlareAndVentFactor', 0, -1, 0, NULL, NULL, NULL),
(237, 'CompressionEquipmentFuelGasFactor', 1, 0, 0, NULL, 0, 0, 0, 'CompressionEquipmentFuelGasFactor', 0, -1, 0, NULL, NULL, NULL),
(238, 'CompressionEquipmentInstrumentAndPlantAirFactor', 1, 0, 0, NULL, 0, 0, 0, 'CompressionEquipmentInstrumentAndPlantAirFactor', 0, -1, 0, NULL, NULL, NULL),
(239, 'CompressionEquipmentOpenDrainsFactor', 1, 0, 0, NULL, 0, 0, 0, 'CompressionEquipmentOpenDrainsFactor', 0, -1, 0, NULL, NULL, NULL),
(240, 'CondensateShuttleLoadingLimit', 1, 35000, 17150, NULL, 0, 0, 0, 'CondensateShuttleLoadingLimit', 0, -1, 0, NULL, NULL, NULL),
(242, 'ConstructionDaysTank36Ni', NULL, 0, 0, 'tblRtfOnLoadTimeDerivedConstructionTankDaysTimePerSize', 0, 0, 0, 'ConstructionDaysTank36Ni', 0, -1, 0, NULL, NULL, NULL),
(243, 'ConstructionDaysTank3GMembranePrestressed', NULL, 0, 0, 'tblRtfOnLoadTimeDerivedConstructionTankDaysTimePerSize', 0, 0, 0, 'ConstructionDaysTank3GMembranePrestressed', 0, -1, 0, NULL, NULL, NULL),
(244, 'ConstructionDaysTank3GMembraneSelfSupporting', NULL, 0, 0, 'tblRtfOnLoadTimeDerivedConstructionTankDaysTimePerSize', 0, 0, 0, 'ConstructionDaysTank3GMembraneSelfSupporting', 0, -1, 0, NULL, NULL, NULL),
(245, 'ConstructionDaysTank9Ni', NULL, 0, 0, 'tblRtfOnLoadTimeDerivedConstructionTankDaysTimePerSize', 0, 0, 0, 'ConstructionDaysTank9Ni', 0, -1, 0, NULL, NULL, NULL),
(308, 'ControlCentre_Size_te_Item', NULL, 0, 0, 'tblTFMassCCS', 0, 0, 0, 'ControlCentre_Size_te_Item', 0, -1, 0, NULL, NULL, NULL),
(309, 'Cool_Factor_UCMedium', NULL, 0, 0, 'tblUtilitiesCoolingMedium', 0, 0, 0, 'Cool_Factor_UCMedium', 0, -1, 0, NULL, NULL, NULL),
(322, 'CostDatabaseLookupTableSubseaDistributionUnitConnectorScaleConnectorCount', 1, 0, 0, NULL, 0, 0, 0, 'CostDatabaseLookupTableSubseaDistributionUnitConnectorScaleConnectorCount', 0, -1, 0, NULL, NULL, NULL),
(323, 'CostDatabaseLookupTableSubseaDistributionUnitConnectorScaleImport', 1, 0, 0, NULL, 0, 0, 0, 'CostDatabaseLookupTableSubseaDistributionUnitConnectorScaleImport', 0, -1, 0, NULL, NULL, NULL),
(357, 'CostInsuranceAsPercentage', 1, 0, 0, NULL, 0, 0, 0, 'CostInsuranceAsPercentage', 0, -1, 0, NULL, NULL, NULL),
(457, 'Crusoe_pipelineTemer', 1, 17000, 8010, NULL, 0, 0, 0, 'Crusoe_pipelineTemer', 0, -1, 0, NULL, NULL, NULL),
(465, 'DCS_Size_te_Item', NULL, 0, 0, 'tblTFMassDCS', 0, 0, 0, 'DCS_Size_te_Item', 0, -1, 0, NULL, NULL, NULL),
(503, 'DecomFPSOContTotOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomFPSOContTotOffshore', 0, -1, 0, NULL, NULL, NULL),
(509, 'DecomFPSOInstOffshore', 1, 50000, 30000, NULL, 0, 0, 0, 'DecomFPSOInstOffshore', 0, -1, 0, NULL, NULL, NULL),
(607, 'DecomSparScrapOffshore', 0, 0, 0, NULL, 0, 0, 0, 'DecomSparScrapOffshore', 0, -1, 0, NULL, NULL, NULL),
(706, 'DefaultARA', 1, 22000, 6020, NULL, 0, 0, 0, 'DefaultARA', 0, -1, 0, NULL, NULL, NULL),
(707, 'DefaultAvgAmbientTemperature', 1, 17000, 8010, NULL, 0, 0, 0, 'DefaultAvgAmbientTemperature', 0, -1, 0, NULL, NULL, NULL),
(713, 'DefaultFlowlineLength', 1, 1000, 1000, NULL, 0, 0, 0, 'DefaultFlowlineLength', 0, -1, 0, NULL, NULL, NULL),
(714, 'DefaultLiquidDensity', 1, 38000, 21000, NULL, 0, 0, 0, 'DefaultLiquidDensity', 0, -1, 0, NULL, NULL, NULL),
(715, 'DefaultMaxDist', 1, 1000, 1000, NULL, 0, 0, 0, 'DefaultMaxDist', 0, -1, 0, NULL, NULL, NULL),
(716, 'DefaultMonoethyleneGlycolInjectionPerforationLossBara', 1, 18000, 9060, NULL, 0, 0, 0, 'DefaultMonoethyleneGlycolInjectionPerforationLossBara', 0, -1, 0, NULL, NULL, NULL),
(717, 'DefaultMonoethyleneGlycolInjectionTubingLossBara', 1, 18000, 9060, NULL, 0, 0, 0, 'DefaultMonoethyleneGlycolInjectionTubingLossBara', 0, -1, 0, NULL, NULL, NULL),
(719, 'DefaultTAPPAccess', NULL, 0, 0, 'TabDRDWAdd', 0, 0, 0, 'DefaultTAPPAccess', 0, -1, 0, NULL, NULL, NULL),
(720, 'DensityOfLNG', 1, 38000, 21000, NULL, 0, 0, 0, 'DensityOfLNG', 0, -1, 0, NULL, NULL, NULL),
(723, 'Design_Adjustment', 1, 0, 0, NULL, 0, 0, 0, 'Design_Adjustment', 0, -1, 0, NULL, NULL, NULL),
(724, 'DieselFuel_GeneratorSetPercent', 1, 0, 0, NULL, 0, 0, 0, 'DieselFuel_GeneratorSetPercent', 0, -1, 0, NULL, NULL, NULL),
(725, 'Diesel_Factor_UDiesel_IntPow', 1, 0, 0, NULL, 0, 0, 0, 'Diesel_Factor_UDiesel_IntPow', 0, -1, 0, NULL, NULL, NULL),
(726, 'Diesel_Factor_UDiesel_IntPowDri', 1, 0, 0, NULL, 0, 0, 0, 'Diesel_Factor_UDiesel_IntPowDri', 0, -1, 0, NULL, NULL, NULL),
(729, 'DownloadLinePipeSize', NULL, 0, 0, 'DownloadLinePipeSize', 0, 0, 0, 'DownloadLinePipeSize', 0, -1, 0, NULL, NULL, NULL),
(743, 'DrillingFloaterFuelConsumption_PetroCategory10000', 1, 32000, 15050, NULL, 0, 0, 0, 'DrillingFloaterFuelConsumption_PetroCategory10000', 0, -1, 0, NULL, NULL, NULL),
(744, 'DrillingFloaterFuelConsumption_PetroCategory20000', 1, 32000, 15050, NULL, 0, 0, 0, 'DrillingFloaterFuelConsumption_PetroCategory20000', 0, -1, 0, NULL, NULL, NULL),
(745, 'DrillingFloaterFuelConsumption_PetroCategory30000', 1, 32000, 15050, NULL, 0, 0, 0, 'DrillingFloaterFuelConsumption_PetroCategory30000', 0, -1, 0, NULL, NULL, NULL),
(746, 'DrillingFloaterFuelConsumption_PetroCategory5000', 1, 32000, 15050, NULL, 0, 0, 0, 'DrillingFloaterFuelConsumption_PetroCategory5000', 0, -1, 0, NULL, NULL, NULL),
(747, 'DrillingFloaterFuelConsumption_PetroCategoryCrgt30000', 1, 32000, 15050, NULL, 0, 0, 0, 'DrillingFloaterFuelConsumption_PetroCategoryCrgt30000', 0, -1, 0, NULL, NULL, NULL),
(748, 'DrillingFloaterFuelConsumption_PetroCategoryCrgt30000deepwater', 1, 32000, 15050, NULL, 0, 0, 0, 'DrillingFloaterFuelConsumption_PetroCategoryCrgt30000deepwater', 0, -1, 0, NULL, NULL, NULL),
(749, 'DrillingFloaterFuelConsumption_PetroCategoryCrgt30000deepwaterNG', 1, 32000, 15050, NULL, 0, 0, 0, 'DrillingFloaterFuelConsumption_PetroCategoryCrgt30000deepwaterNG', 0, -1, 0, NULL, NULL, NULL),
(751, 'DrillingUltraDeepwaterFuelConsumption', 1, 32000, 15050, NULL, 0, 0, 0, 'DrillingUltraDeepwaterFuelConsumption', 0, -1, 0, NULL, NULL, NULL),
(752, 'DriverTurbineLimit', 1, 15000, 7020, NULL, 0, 0, 0, 'DriverTurbineLimit', 0, -1, 0, NULL, NULL, NULL),
(754, 'ELECTRICDRIVERPOWERWEIGHT', NULL, 0, 0, 'tblPumpElectricDriverPowerWeight', 0, 0, 0, 'ELECTRICDRIVERPOWERWEIGHT', 0, -1, 0, NULL, NULL, NULL),
(755, 'EMDriverMaxPowerKW', 1, 15000, 7020, NULL, 0, 0, 0, 'EMDriverMaxPowerKW', 0, -1, 0, NULL, NULL, NULL),
(756, 'EMERGENCY_DEMAND_FACTOR', 1, 0, 0, NULL, 0, 0, 0, 'EMERGENCY_DEMAND_FACTOR', 0, -1, 0, NULL, NULL, NULL),
(769, 'EmergencyGenSizingCooldownMultiplier', 1, 0, 0, NULL, 0, 0, 0, 'EmergencyGenSizingCooldownMultiplier', 0, -1, 0, NULL, NULL, NULL),
(776, 'EthaneMolecularWeight', 1, 0, 0, NULL, 0, 0, 0, 'EthaneMolecularWeight', 0, -1, 0, NULL, NULL, NULL),
(778, 'ExportCompressorTrainControl', 1, 0, 0, NULL, 0, 0, 0, 'ExportCompressorTrainControl', 0, -1, 0, NULL, NULL, NULL),
(779, 'ExportMeteringExtraPressure', 1, 18000, 9060, NULL, 0, 0, 0, 'ExportMeteringExtraPressure', 0, -1, 0, NULL, NULL, NULL),
(784, 'Fire_Factor_UFireF_Comm', 1, 0, 0, NULL, 0, 0, 0, 'Fire_Factor_UFireF_Comm', 0, -1, 0, NULL, NULL, NULL),
(785, 'Fire_Factor_UFireF_Drill', 1, 0, 0, NULL, 0, 0, 0, 'Fire_Factor_UFireF_Drill', 0, -1, 0, NULL, NULL, NULL),
(786, 'Fire_Factor_UFireF_GasE', 1, 0, 0, NULL, 0, 0, 0, 'Fire_Factor_UFireF_GasE', 0, -1, 0, NULL, NULL, NULL),
(787, 'Fire_Factor_UFireF_GasF', 1, 0, 0, NULL, 0, 0, 0, 'Fire_Factor_UFireF_GasF', 0, -1, 0, NULL, NULL, NULL),
(788, 'Fire_Factor_UFireF_GasI', 1, 0, 0, NULL, 0, 0, 0, 'Fire_Factor_UFireF_GasI', 0, -1, 0, NULL, NULL, NULL),
(789, 'Fire_Factor_UFireF_GasP', 1, 0, 0, NULL, 0, 0, 0, 'Fire_Factor_UFireF_GasP', 0, -1, 0, NULL, NULL, NULL),
(790, 'Fire_Factor_UFireF_OilP', 1, 0, 0, NULL, 0, 0, 0, 'Fire_Factor_UFireF_OilP', 0, -1, 0, NULL, NULL, NULL),
(791, 'Fire_Factor_UFireF_Power', 1, 0, 0, NULL, 0, 0, 0, 'Fire_Factor_UFireF_Power', 0, -1, 0, NULL, NULL, NULL),
(792, 'Fire_Factor_UFireF_Quar', 1, 0, 0, NULL, 0, 0, 0, 'Fire_Factor_UFireF_Quar', 0, -1, 0, NULL, NULL, NULL),
(793, 'Fire_Factor_UFireF_WatInj', 1, 0, 0, NULL, 0, 0, 0, 'Fire_Factor_UFireF_WatInj', 0, -1, 0, NULL, NULL, NULL),
(794, 'Fire_Factor_UFireF_WellH', 1, 0, 0, NULL, 0, 0, 0, 'Fire_Factor_UFireF_WellH', 0, -1, 0, NULL, NULL, NULL),
(797, 'FlareWeights', NULL, 0, 0, 'TabTXFlareWeights', 0, 0, 0, 'FlareWeights', 0, -1, 0, NULL, NULL, NULL),
(798, 'Flare_Factor_UFlare', NULL, 13000, 4010, 'tblUtilitiesFlareSystem', 0, 0, 0, 'Flare_Factor_UFlare', 0, -1, 0, NULL, NULL, NULL),
(813, 'FuelGasCalorificValueReference', 1, 0, 0, NULL, 0, 0, 0, 'FuelGasCalorificValueReference', 0, -1, 0, NULL, NULL, NULL),
(814, 'FuelGasCalorificValueReferenceExponent', 1, 88000, 58020, NULL, 0, 0, 0, 'FuelGasCalorificValueReferenceExponent', 0, -1, 0, NULL, NULL, NULL),
(815, 'Fuel_GasModuleStrength', 1, 0, 0, NULL, 0, 0, 0, 'Fuel_GasModuleStrength', 0, -1, 0, NULL, NULL, NULL),
(816, 'Fuel_RatioGas_UGasRF_Gas', 1, 0, 0, NULL, 0, 0, 0, 'Fuel_RatioGas_UGasRF_Gas', 0, -1, 0, NULL, NULL, NULL),
(817, 'Fuel_RatioGas_UGasRF_GasExp', 1, 0, 0, NULL, 0, 0, 0, 'Fuel_RatioGas_UGasRF_GasExp', 0, -1, 0, NULL, NULL, NULL),
(818, 'Fuel_RatioGas_UGasRF_PowerGen', 1, 0, 0, NULL, 0, 0, 0, 'Fuel_RatioGas_UGasRF_PowerGen', 0, -1, 0, NULL, NULL, NULL),
(819, 'Fuel_RatioGas_UGasRF_WatInjP', 1, 0, 0, NULL, 0, 0, 0, 'Fuel_RatioGas_UGasRF_WatInjP', 0, -1, 0, NULL, NULL, NULL),
(830, 'GaMaGd', 1, 18000, 9060, NULL, 0, 0, 0, 'GaMaGd', 0, -1, 0, NULL, NULL, NULL),
(846, 'GasEngineDatabase01', 1, 0, 0, NULL, 0, 0, 0, 'GasEngineDatabase01', 0, -1, 0, NULL, NULL, NULL),
(848, 'GasInjectPressCurveLower', 1, 18000, 9060, NULL, 0, 0, 0, 'GasInjectPressCurveLower', 0, -1, 0, NULL, NULL, NULL),
(849, 'GasInjectPressCurveUpper', 1, 18000, 9060, NULL, 0, 0, 0, 'GasInjectPressCurveUpper', 0, -1, 0, NULL, NULL, NULL),
(851, 'GasMeteringWeights', NULL, 0, 0, 'TabTFMETERINGWEIGHTS', 0, 0, 0, 'GasMeteringWeights', 0, -1, 0, NULL, NULL, NULL),
(852, 'GasPressureAtPlant', 1, 18000, 9060, NULL, 0, 0, 0, 'GasPressureAtPlant', 0, -1, 0, NULL, NULL, NULL),
(855, 'GasRiser_Pres', 1, 18000, 9060, NULL, 0, 0, 0, 'GasRiser_Pres', 0, -1, 0, NULL, NULL, NULL),
(856, 'Gas_Processing', NULL, 0, 0, 'tblMeteringWeights', 0, 0, 0, 'Gas_Processing', 0, -1, 0, NULL, NULL, NULL),
(857, 'GeothermalGradient', 1, 91000, 59010, NULL, 0, 0, 0, 'GeothermalGradient', 0, -1, 0, NULL, NULL, NULL),
(858, 'GlobalMaterial_LinearMassPerSize_Chain', 1, 1000, 1000, NULL, 0, 0, 0, 'GlobalMaterial_LinearMassPerSize_Chain', 0, -1, 0, NULL, NULL, NULL),
(859, 'GlobalMaterial_LinearMassPerSize_PET', 1, 1000, 1000, NULL, 0, 0, 0, 'GlobalMaterial_LinearMassPerSize_PET', 0, -1, 0, NULL, NULL, NULL),
(860, 'GlobalMaterial_LinearMassPerSize_Wire', 1, 1000, 1000, NULL, 0, 0, 0, 'GlobalMaterial_LinearMassPerSize_Wire', 0, -1, 0, NULL, NULL, NULL),
(861, 'GlobalMooringAnchorDEA_WaterDepthLimit', 1, 1000, 1000, NULL, 0, 0, 0, 'GlobalMooringAnchorDEA_WaterDepthLimit', 0, -1, 0, NULL, NULL, NULL),
(862, 'GlobalMooringChain_WaterDepthLimit', 1, 1000, 1000, NULL, 0, 0, 0, 'GlobalMooringChain_WaterDepthLimit', 0, -1, 0, NULL, NULL, NULL),
(863, 'GlobalMooring_CurrentFactor', NULL, 0, 0, 'GlobalMooring_CurrentFactor', 0, 0, 0, 'GlobalMooring_CurrentFactor', 0, -1, 0, NULL, NULL, NULL),
(864, 'GlobalMooring_NoOfAnchors', NULL, 0, 0, 'TabMooringSizeType', 0, 0, 0, 'GlobalMooring_NoOfAnchors', 0, -1, 0, NULL, NULL, NULL),
(865, 'GlobalMooring_SoilConditionType', NULL, 0, 0, 'TabMooringSoilCondition', 0, 0, 0, 'GlobalMooring_SoilConditionType', 0, -1, 0, NULL, NULL, NULL),
(866, 'GlobalMooring_WaveFactor', NULL, 0, 0, 'GlobalMooring_WaveFactor', 0, 0, 0, 'GlobalMooring_WaveFactor', 0, -1, 0, NULL, NULL, NULL),
(867, 'GlobalMooring_WindSpeedFactor', NULL, 0, 0, 'GlobalMooring_WindSpeedFactor', 0, 0, 0, 'GlobalMooring_WindSpeedFactor', 0, -1, 0, NULL, NULL, NULL),
(879, 'HVAC_FactForComm_UHVAC_Comm', 1, 0, 0, NULL, 0, 0, 0, 'HVAC_FactForComm_UHVAC_Comm', 0, -1, 0, NULL, NULL, NULL),
(880, 'HVAC_FactForPower_UHVAC_PowerGen', 1, 0, 0, NULL, 0, 0, 0, 'HVAC_FactForPower_UHVAC_PowerGen', 0, -1, 0, NULL, NULL, NULL),
(881, 'Heat_Factor_UHMedium', NULL, 0, 0, 'tblUtilitiesHeatingMedium', 0, 0, 0, 'Heat_Factor_UHMedium', 0, -1, 0, NULL, NULL, NULL),
(885, 'InertGas_CoefficientTables', 1, 0, 0, NULL, 0, 0, 0, 'InertGas_CoefficientTables', 0, -1, 0, NULL, NULL, NULL),
(886, 'Inert_Factor_UInert_EoW', 1, 0, 0, NULL, 0, 0, 0, 'Inert_Factor_UInert_EoW', 0, -1, 0, NULL, NULL, NULL),
(887, 'Inert_Factor_UInert_GasEId', 1, 0, 0, NULL, 0, 0, 0, 'Inert_Factor_UInert_GasEId', 0, -1, 0, NULL, NULL, NULL),
(888, 'Inert_Factor_UInert_GasII', 1, 0, 0, NULL, 0, 0, 0, 'Inert_Factor_UInert_GasII', 0, -1, 0, NULL, NULL, NULL),
(889, 'Inert_Factor_UInert_GasS', 1, 0, 0, NULL, 0, 0, 0, 'Inert_Factor_UInert_GasS', 0, -1, 0, NULL, NULL, NULL),
(890, 'Inert_Factor_UInert_GassI', 1, 0, 0, NULL, 0, 0, 0, 'Inert_Factor_UInert_GassI', 0, -1, 0, NULL, NULL, NULL),
(891, 'Inert_Factor_UInert_OilsP', 1, 0, 0, NULL, 0, 0, 0, 'Inert_Factor_UInert_OilsP', 0, -1, 0, NULL, NULL, NULL),
(892, 'Inert_Factor_UInert_WellsI', 1, 0, 0, NULL, 0, 0, 0, 'Inert_Factor_UInert_WellsI', 0, -1, 0, NULL, NULL, NULL),
(904, 'Instr_Factor_UInstr_USum', 1, 0, 0, NULL, 0, 0, 0, 'Instr_Factor_UInstr_USum', 0, -1, 0, NULL, NULL, NULL),
(909, 'InsulationPiPAerogelAPI5LCSCarbonSteelLayRateFactor', 1, 0, 0, NULL, 0, 0, 0, 'InsulationPiPAerogelAPI5LCSCarbonSteelLayRateFactor', 0, -1, 0, NULL, NULL, NULL),
(910, 'InsulationPiPAerogelAPI5LCSFBESteelLayRateFactor', 1, 0, 0, NULL, 0, 0, 0, 'InsulationPiPAerogelAPI5LCSFBESteelLayRateFactor', 0, -1, 0, NULL, NULL, NULL),
(911, 'InsulationPiPITPAPI5LCSCarbonSteelLayRateFactor', 1, 0, 0, NULL, 0, 0, 0, 'InsulationPiPITPAPI5LCSCarbonSteelLayRateFactor', 0, -1, 0, NULL, NULL, NULL),
(912, 'InsulationPiPITPAPI5LCSFBESteelLayRateFactor', 1, 0, 0, NULL, 0, 0, 0, 'InsulationPiPITPAPI5LCSFBESteelLayRateFactor', 0, -1, 0, NULL, NULL, NULL),
(913, 'InsulationPiPITPAPI5LCarbonSteelLayRateFactor', 1, 0, 0, NULL, 0, 0, 0, 'InsulationPiPITPAPI5LCarbonSteelLayRateFactor', 0, -1, 0, NULL, NULL, NULL),
(914, 'InsulationPiPITPAPI5LFBESteelLayRateFactor', 1, 0, 0, NULL, 0, 0, 0, 'InsulationPiPITPAPI5LFBESteelLayRateFactor', 0, -1, 0, NULL, NULL, NULL),
(915, 'InsulationPiPITPAPI5LPolypropyleneSteelLayRateFactor', 1, 0, 0, NULL, 0, 0, 0, 'InsulationPiPITPAPI5LPolypropyleneSteelLayRateFactor', 0, -1, 0, NULL, NULL, NULL),
(916, 'InsulationPiPITPAPI5LPolyurethaneSteelLayRateFactor', 1, 0, 0, NULL, 0, 0, 0, 'InsulationPiPITPAPI5LPolyurethaneSteelLayRateFactor', 0, -1, 0, NULL, NULL, NULL),
(917, 'InsulationPiPITPAPI5LX60CarbonSteelLayRateFactor', 1, 0, 0, NULL, 0, 0, 0, 'InsulationPiPITPAPI5LX60CarbonSteelLayRateFactor', 0, -1, 0, NULL, NULL, NULL),
(918, 'InsulationPiPITPAPI5LXCarbonSteelLayRateFactor', 1, 0, 0, NULL, 0, 0, 0, 'InsulationPiPITPAPI5LXCarbonSteelLayRateFactor', 0, -1, 0, NULL, NULL, NULL),
(919, 'InsulationPiPPufAPI5LCarbonSteelLayRateFactor', 1, 0, 0, NULL, 0, 0, 0, 'InsulationPiPPufAPI5LCarbonSteelLayRateFactor', 0, -1, 0, NULL, NULL, NULL),
(920, 'InsulationPiPPufAPI5LFBESteelLayRateFactor', 1, 0, 0, NULL, 0, 0, 0, 'InsulationPiPPufAPI5LFBESteelLayRateFactor', 0, -1, 0, NULL, NULL, NULL),
(921, 'InsulationPiPPufAPI5LPolypropyleneSteelLayRateFactor', 1, 0, 0, NULL, 0, 0, 0, 'InsulationPiPPufAPI5LPolypropyleneSteelLayRateFactor', 0, -1, 0, NULL, NULL, NULL),
(922, 'InsulationPiPPufAPI5LPolyurethaneSteelLayRateFactor', 1, 0, 0, NULL, 0, 0, 0, 'InsulationPiPPufAPI5LPolyurethaneSteelLayRateFactor', 0, -1, 0, NULL, NULL, NULL),
(923, 'InsulationPiPPufAPI5LX60CarbonSteelLayRateFactor', 1, 0, 0, NULL, 0, 0, 0, 'InsulationPiPPufAPI5LX60CarbonSteelLayRateFactor', 0, -1, 0, NULL, NULL, NULL),
(924, 'InsulationPiPPufAPI5LXCarbonSteelLayRateFactor', 1, 0, 0, NULL, 0, 0, 0, 'InsulationPiPPufAPI5LXCarbonSteelLayRateFactor', 0, -1, 0, NULL, NULL, NULL),
(925, 'InsulationWetPufAPI5LCSCarbonSteelLayRateFactor', 1, 0, 0, NULL, 0, 0, 0, 'InsulationWetPufAPI5LCSCarbonSteelLayRateFactor', 0, -1, 0, NULL, NULL, NULL),
(926, 'InsulationWetPufAPI5LCSFBESteelLayRateFactor', 1, 0, 0, NULL, 0, 0, 0, 'InsulationWetPufAPI5LCSFBESteelLayRateFactor', 0, -1, 0, NULL, NULL, NULL),
(927, 'InsulationWetPufAPI5LCarbonSteelLayRateFactor', 1, 0, 0, NULL, 0, 0, 0, 'InsulationWetPufAPI5LCarbonSteelLayRateFactor', 0, -1, 0, NULL, NULL, NULL),
(928, 'InsulationWetPufAPI5LFBESteelLayRateFactor', 1, 0, 0, NULL, 0, 0, 0, 'InsulationWetPufAPI5LFBESteelLayRateFactor', 0, -1, 0, NULL, NULL, NULL),
(929, 'InsulationWetPufAPI5LPolypropyleneSteelLayRateFactor', 1, 0, 0, NULL, 0, 0, 0, 'InsulationWetPufAPI5LPolypropyleneSteelLayRateFactor', 0, -1, 0, NULL, NULL, NULL),
(930, 'InsulationWetPufAPI5LPolyurethaneSteelLayRateFactor', 1, 0, 0, NULL, 0, 0, 0, 'InsulationWetPufAPI5LPolyurethaneSteelLayRateFactor', 0, -1, 0, NULL, NULL, NULL),
(931, 'InsulationWetPufAPI5LX60CarbonSteelLayRateFactor', 1, 0, 0, NULL, 0, 0, 0, 'InsulationWetPufAPI5LX60CarbonSteelLayRateFactor', 0, -1, 0, NULL, NULL, NULL),
(932, 'InsulationWetPufAPI5LXCarbonSteelLayRateFactor', 1, 0, 0, NULL, 0, 0, 0, 'InsulationWetPufAPI5LXCarbonSteelLayRateFactor', 0, -1, 0, NULL, NULL, NULL),
(933, 'Insurance', 1, 0, 0, NULL, 0, 0, 0, 'Insurance', 0, -1, 0, NULL, NULL, NULL),
(965, 'JTI30104103', 1, 22000, 6020, NULL, 0, 0, 0, 'JTI30104103', 0, -1, 0, NULL, NULL, NULL),
(966, 'JTI30104104', 1, 22000, 6020, NULL, 0, 0, 0, 'JTI30104104', 0, -1, 0, NULL, NULL, NULL),
(967, 'JTI30104105', 1, 22000, 6020, NULL, 0, 0, 0, 'JTI30104105', 0, -1, 0, NULL, NULL, NULL),
(968, 'JTI30104106', 1, 22000, 6020, NULL, 0, 0, 0, 'JTI30104106', 0, -1, 0, NULL, NULL, NULL),
(969, 'JTI30104107', 1, 22000, 6020, NULL, 0, 0, 0, 'JTI30104107', 0, -1, 0, NULL, NULL, NULL),
(970, 'JTI30104109', 1, 22000, 6020, NULL, 0, 0, 0, 'JTI30104109', 0, -1, 0, NULL, NULL, NULL),
(1001, 'JetPCOSP_ProdFacUtilitiesJob_PlantWater', 1, 27000, 12020, NULL, 0, 0, 0, 'JetPCOSP_ProdFacUtilitiesJob_PlantWater', 0, -1, 0, NULL, NULL, NULL),
(1011, 'LNGDensity', 1, 38000, 21000, NULL, 0, 0, 0, 'LNGDensity', 0, -1, 0, NULL, NULL, NULL),
(1012, 'LNGInternalHeatExchangerPressureDropChange', 1, 100000, 68000, NULL, 0, 0, 0, 'LNGInternalHeatExchangerPressureDropChange', 0, -1, 0, NULL, NULL, NULL),
(1013, 'LNGInternalHeatExchangerWaterInletTemp', 1, 17000, 8000, NULL, 0, 0, 0, 'LNGInternalHeatExchangerWaterInletTemp', 0, -1, 0, NULL, NULL, NULL),
(1014, 'LNGInternalHeatExchangerWaterOutletTemp', 1, 17000, 8000, NULL, 0, 0, 0, 'LNGInternalHeatExchangerWaterOutletTemp', 0, -1, 0, NULL, NULL, NULL),
(1015, 'LNGSeaWaterCp', 1, 50000, 30000, NULL, 0, 0, 0, 'LNGSeaWaterCp', 0, -1, 0, NULL, NULL, NULL),
(1016, 'LNGSeaWaterDensity', 1, 38000, 21000, NULL, 0, 0, 0, 'LNGSeaWaterDensity', 0, -1, 0, NULL, NULL, NULL),
(1017, 'LNGSeaWaterViscosity', 1, 55000, 35000, NULL, 0, 0, 0, 'LNGSeaWaterViscosity', 0, -1, 0, NULL, NULL, NULL),
(1018, 'LNGVaporizerExcessAirFactor', 1, 0, 0, NULL, 0, 0, 0, 'LNGVaporizerExcessAirFactor', 0, -1, 0, NULL, NULL, NULL),
(1019, 'LNGVaporizerFudgeFactorSeaWaterRate', 1, 0, 0, NULL, 0, 0, 0, 'LNGVaporizerFudgeFactorSeaWaterRate', 0, -1, 0, NULL, NULL, NULL),
(1020, 'LNGVaporizerHeatDuty', 1, 51000, 31010, NULL, 0, 0, 0, 'LNGVaporizerHeatDuty', 0, -1, 0, NULL, NULL, NULL),
(1021, 'LNGVaporizerPumpDifferential', 1, 0, 0, NULL, 0, 0, 0, 'LNGVaporizerPumpDifferential', 0, -1, 0, NULL, NULL, NULL),
(1022, 'LNGVaporizerSeaChestPressure', 1, 18000, 9000, NULL, 0, 0, 0, 'LNGVaporizerSeaChestPressure', 0, -1, 0, NULL, NULL, NULL),
(1023, 'LNGVaporizerSeawaterRateForDuty', 1, 32000, 15000, NULL, 0, 0, 0, 'LNGVaporizerSeawaterRateForDuty', 0, -1, 0, NULL, NULL, NULL),
(1024, 'LNGVaporizerSubmergedCombustionFootprintRatio', 1, 95000, 63010, NULL, 0, 0, 0, 'LNGVaporizerSubmergedCombustionFootprintRatio', 0, -1, 0, NULL, NULL, NULL),
(1025, 'LNGVaporizerWeights', NULL, 0, 0, 'TabTFLNGVAPORIZERWEIGHTS', 0, 0, 0, 'LNGVaporizerWeights', 0, -1, 0, NULL, NULL, NULL),
(1036, 'LayVesselJLayMaxDiameterInches', 1, 1000, 1070, NULL, 0, 0, 0, 'LayVesselJLayMaxDiameterInches', 0, -1, 0, NULL, NULL, NULL),
(1037, 'LayVesselJLayMaxDiameterInches2', 1, 1000, 1070, NULL, 0, 0, 0, 'LayVesselJLayMaxDiameterInches2', 0, -1, 0, NULL, NULL, NULL),
(1038, 'LayVesselJLayMaxDiameterInches3', 1, 1000, 1070, NULL, 0, 0, 0, 'LayVesselJLayMaxDiameterInches3', 0, -1, 0, NULL, NULL, NULL),
(1039, 'LayVesselJLayMaxWaterDepthM', 1, 1000, 1000, NULL, 0, 0, 0, 'LayVesselJLayMaxWaterDepthM', 0, -1, 0, NULL, NULL, NULL),
(1040, 'LayVesselJLayMaxWaterDepthM2', 1, 1000, 1000, NULL, 0, 0, 0, 'LayVesselJLayMaxWaterDepthM2', 0, -1, 0, NULL, NULL, NULL),
(1041, 'LayVesselJLayMaxWaterDepthM3', 1, 1000, 1000, NULL, 0, 0, 0, 'LayVesselJLayMaxWaterDepthM3', 0, -1, 0, NULL, NULL, NULL),
(1042, 'LayVesselReelShipMaxDiameterInches', 1, 1000, 1070, NULL, 0, 0, 0, 'LayVesselReelShipMaxDiameterInches', 0, -1, 0, NULL, NULL, NULL),
(1043, 'LayVesselReelShipMaxDiameterInches2', 1, 1000, 1070, NULL, 0, 0, 0, 'LayVesselReelShipMaxDiameterInches2', 0, -1, 0, NULL, NULL, NULL),
(1044, 'LayVesselReelShipMaxDiameterInches3', 1, 1000, 1070, NULL, 0, 0, 0, 'LayVesselReelShipMaxDiameterInches3', 0, -1, 0, NULL, NULL, NULL),
(1045, 'LayVesselReelShipMaxDiameterInches4', 1, 1000, 1070, NULL, 0, 0, 0, 'LayVesselReelShipMaxDiameterInches4', 0, -1, 0, NULL, NULL, NULL),
(1046, 'LayVesselReelShipMaxDiameterInches5', 1, 1000, 1070, NULL, 0, 0, 0, 'LayVesselReelShipMaxDiameterInches5', 0, -1, 0, NULL, NULL, NULL),
(1047, 'LayVesselReelShipMaxDiameterInches6', 1, 1000, 1070, NULL, 0, 0, 0, 'LayVesselReelShipMaxDiameterInches6', 0, -1, 0, NULL, NULL, NULL),
(1048, 'LayVesselReelShipMaxLengthKm', 1, 1000, 1010, NULL, 0, 0, 0, 'LayVesselReelShipMaxLengthKm', 0, -1, 0, NULL, NULL, NULL),
(1049, 'LayVesselReelShipMaxLengthKm2', 1, 1000, 1010, NULL, 0, 0, 0, 'LayVesselReelShipMaxLengthKm2', 0, -1, 0, NULL, NULL, NULL),
(1050, 'LayVesselReelShipMaxLengthKm3', 1, 1000, 1010, NULL, 0, 0, 0, 'LayVesselReelShipMaxLengthKm3', 0, -1, 0, NULL, NULL, NULL),
(1051, 'LayVesselReelShipMaxLengthKm4', 1, 1000, 1010, NULL, 0, 0, 0, 'LayVesselReelShipMaxLengthKm4', 0, -1, 0, NULL, NULL, NULL),
(1052, 'LayVesselReelShipMaxLengthKm5', 1, 1000, 1010, NULL, 0, 0, 0, 'LayVesselReelShipMaxLengthKm5', 0, -1, 0, NULL, NULL, NULL),
(1053, 'LayVesselReelShipMaxLengthKm6', 1, 1000, 1010, NULL, 0, 0, 0, 'LayVesselReelShipMaxLengthKm6', 0, -1, 0, NULL, NULL, NULL),
(1054, 'LayVesselSLayDPMaxDiameterInches', 1, 1000, 1070, NULL, 0, 0, 0, 'LayVesselSLayDPMaxDiameterInches', 0, -1, 0, NULL, NULL, NULL),
(1055, 'LayVesselSLayDPMaxDiameterInches2', 1, 1000, 1070, NULL, 0, 0, 0, 'LayVesselSLayDPMaxDiameterInches2', 0, -1, 0, NULL, NULL, NULL),
(1056, 'LayVesselSLayDPMaxDiameterInches3', 1, 1000, 1070, NULL, 0, 0, 0, 'LayVesselSLayDPMaxDiameterInches3', 0, -1, 0, NULL, NULL, NULL),
(1057, 'LayVesselSLayDPMaxWaterDepthM', 1, 1000, 1000, NULL, 0, 0, 0, 'LayVesselSLayDPMaxWaterDepthM', 0, -1, 0, NULL, NULL, NULL),
(1058, 'LayVesselSLayDPMaxWaterDepthM2', 1, 1000, 1000, NULL, 0, 0, 0, 'LayVesselSLayDPMaxWaterDepthM2', 0, -1, 0, NULL, NULL, NULL),
(1059, 'LayVesselSLayDPMaxWaterDepthM3', 1, 1000, 1000, NULL, 0, 0, 0, 'LayVesselSLayDPMaxWaterDepthM3', 0, -1, 0, NULL, NULL, NULL),
(1060, 'LayVesselSLayMaxDiameterInches', 1, 1000, 1070, NULL, 0, 0, 0, 'LayVesselSLayMaxDiameterInches', 0, -1, 0, NULL, NULL, NULL),
(1061, 'LayVesselSLayMaxWaterDepthM', 1, 1000, 1000, NULL, 0, 0, 0, 'LayVesselSLayMaxWaterDepthM', 0, -1, 0, NULL, NULL, NULL),
(1062, 'LayVesselSolitaireMaxDiameterInches', 1, 1000, 1070, NULL, 0, 0, 0, 'LayVesselSolitaireMaxDiameterInches', 0, -1, 0, NULL, NULL, NULL),
(1063, 'LayVesselSolitaireMaxDiameterInches2', 1, 1000, 1070, NULL, 0, 0, 0, 'LayVesselSolitaireMaxDiameterInches2', 0, -1, 0, NULL, NULL, NULL),
(1064, 'LayVesselSolitaireMaxWaterDepthM', 1, 1000, 1000, NULL, 0, 0, 0, 'LayVesselSolitaireMaxWaterDepthM', 0, -1, 0, NULL, NULL, NULL),
(1065, 'LayVesselSolitaireMaxWaterDepthM2', 1, 1000, 1000, NULL, 0, 0, 0, 'LayVesselSolitaireMaxWaterDepthM2', 0, -1, 0, NULL, NULL, NULL),
(1066, 'LinesInternalDiameterBasedOnExternalPipeInPipeSingleCarrierPipe', NULL, 0, 0, 'LinesInternalDiameterBasedOnExternalPipeInPipeSingleCarrierPipe', 0, 0, 0, 'LinesInternalDiameterBasedOnExternalPipeInPipeSingleCarrierPipe', 0, -1, 0, NULL, NULL, NULL),
(1067, 'Liquefaction_robustnessfactor', 1, 0, 0, NULL, 0, 0, 0, 'Liquefaction_robustnessfactor', 0, -1, 0, NULL, NULL, NULL),
(1068, 'LiquidPressureAtPlant', 1, 18000, 9060, NULL, 0, 0, 0, 'LiquidPressureAtPlant', 0, -1, 0, NULL, NULL, NULL),
(1069, 'LiquidPressureAtPlantAlternative10', 1, 18000, 9060, NULL, 0, 0, 0, 'LiquidPressureAtPlantAlternative10', 0, -1, 0, NULL, NULL, NULL),
(1070, 'LiquidPressureAtPlantAlternative5', 1, 18000, 9060, NULL, 0, 0, 0, 'LiquidPressureAtPlantAlternative5', 0, -1, 0, NULL, NULL, NULL),
(1071, 'LngBblsPerCubicMetre', 1, 0, 0, NULL, 0, 0, 0, 'LngBblsPerCubicMetre', 0, -1, 0, NULL, NULL, NULL),
(1073, 'LngMarineInfrastructureBerthOperatingDuration', 1, 22000, 6020, NULL, 0, 0, 0, 'LngMarineInfrastructureBerthOperatingDuration', 0, -1, 0, NULL, NULL, NULL),
(1074, 'LngMarineInfrastructureBreakwaterLengthFactor', 1, 0, 0, NULL, 0, 0, 0, 'LngMarineInfrastructureBreakwaterLengthFactor', 0, -1, 0, NULL, NULL, NULL),
(1075, 'LngMarineInfrastructureBreakwaterLengthSlipway', 1, 1000, 1000, NULL, 0, 0, 0, 'LngMarineInfrastructureBreakwaterLengthSlipway', 0, -1, 0, NULL, NULL, NULL),
(1076, 'LngMarineInfrastructureDredgingDepth', 1, 0, 0, NULL, 0, 0, 0, 'LngMarineInfrastructureDredgingDepth', 0, -1, 0, NULL, NULL, NULL),
(1078, 'LngMarineInfrastructureFlowlineOnshoreLength', 1, 1000, 1000, NULL, 0, 0, 0, 'LngMarineInfrastructureFlowlineOnshoreLength', 0, -1, 0, NULL, NULL, NULL),
(1079, 'LngMarineInfrastructureLngMeteringParameters', NULL, 0, 0, 'tblRtfOnMetering', 0, 0, 0, 'LngMarineInfrastructureLngMeteringParameters', 0, -1, 0, NULL, NULL, NULL),
(1081, 'LngMarineInfrastructureMaxBerthsPerJetty', 1, 0, 0, NULL, 0, 0, 0, 'LngMarineInfrastructureMaxBerthsPerJetty', 0, -1, 0, NULL, NULL, NULL),
(1082, 'LngMarineInfrastructureMinimumBerthOccupancy', 1, 0, 0, NULL, 0, 0, 0, 'LngMarineInfrastructureMinimumBerthOccupancy', 0, -1, 0, NULL, NULL, NULL),
(1083, 'LngMarineInfrastructureNumberOfFlowlinesPerBerth', 1, 0, 0, NULL, 0, 0, 0, 'LngMarineInfrastructureNumberOfFlowlinesPerBerth', 0, -1, 0, NULL, NULL, NULL),
(1084, 'LngMarineInfrastructureUnloadingArmDiameterLarge', 1, 1000, 1070, NULL, 0, 0, 0, 'LngMarineInfrastructureUnloadingArmDiameterLarge', 0, -1, 0, NULL, NULL, NULL),
(1085, 'LngMarineInfrastructureUnloadingArmDiameterSmall', 1, 1000, 1070, NULL, 0, 0, 0, 'LngMarineInfrastructureUnloadingArmDiameterSmall', 0, -1, 0, NULL, NULL, NULL),
(1086, 'LngMarineInfrastructureUnloadingRateLimitSmallArm', 1, 99000, 67010, NULL, 0, 0, 0, 'LngMarineInfrastructureUnloadingRateLimitSmallArm', 0, -1, 0, NULL, NULL, NULL),
(1087, 'LngMarineInfrastructureUnloadingTime', 1, 22000, 6020, NULL, 0, 0, 0, 'LngMarineInfrastructureUnloadingTime', 0, -1, 0, NULL, NULL, NULL),
(1088, 'LngPumpSizeRange2Area100', 1, 0, 0, NULL, 0, 0, 0, 'LngPumpSizeRange2Area100', 0, -1, 0, NULL, NULL, NULL),
(1089, 'LngPumpSizeRange2Gpm100', NULL, 0, 0, 'LngPumpSizeRange2Gpm100', 0, 0, 0, 'LngPumpSizeRange2Gpm100', 0, -1, 0, NULL, NULL, NULL),
(1090, 'LngPumpSizeRange2Kwe100', 1, 0, 0, NULL, 0, 0, 0, 'LngPumpSizeRange2Kwe100', 0, -1, 0, NULL, NULL, NULL),
(1091, 'LngPumpSizeRange2Weight100', 1, 0, 0, NULL, 0, 0, 0, 'LngPumpSizeRange2Weight100', 0, -1, 0, NULL, NULL, NULL),
(1092, 'LngPumpingDifferentialPipelineUpHill', 1, 18000, 9060, NULL, 0, 0, 0, 'LngPumpingDifferentialPipelineUpHill', 0, -1, 0, NULL, NULL, NULL),
(1093, 'LngPumpingExportPipelinePressure', 1, 18000, 9060, NULL, 0, 0, 0, 'LngPumpingExportPipelinePressure', 0, -1, 0, NULL, NULL, NULL),
(1094, 'LngPumpingMaxUnitCapacity', 1, 35000, 17150, NULL, 0, 0, 0, 'LngPumpingMaxUnitCapacity', 0, -1, 0, NULL, NULL, NULL),
(1095, 'LngPumpingPressureLngProcessingFeed', 1, 18000, 9060, NULL, 0, 0, 0, 'LngPumpingPressureLngProcessingFeed', 0, -1, 0, NULL, NULL, NULL),
(1096, 'LngPumpingPressureSendOut', 1, 18000, 9060, NULL, 0, 0, 0, 'LngPumpingPressureSendOut', 0, -1, 0, NULL, NULL, NULL),
(1097, 'LngPumpingTankPressure', 1, 18000, 9060, NULL, 0, 0, 0, 'LngPumpingTankPressure', 0, -1, 0, NULL, NULL, NULL),
(1098, 'LngUnloadingMooringDataFromLngShipSize', NULL, 0, 0, 'tblRtfLngUnloadingMooringDataFromLngShipSize', 0, 0, 0, 'LngUnloadingMooringDataFromLngShipSize', 0, -1, 0, NULL, NULL, NULL),
(1099, 'LngUnloadingRate', NULL, 0, 0, 'tblRtfOnLngUnloadingRate', 0, 0, 0, 'LngUnloadingRate', 0, -1, 0, NULL, NULL, NULL),
(1100, 'LookupTableAverageSoilConditionFrameRootPilesWeightColumn', 1, 0, 0, NULL, 0, 0, 0, 'LookupTableAverageSoilConditionFrameRootPilesWeightColumn', 0, -1, 0, NULL, NULL, NULL),
(1101, 'LookupTableFrameTrawlPilesWeightColumn', 1, 0, 0, NULL, 0, 0, 0, 'LookupTableFrameTrawlPilesWeightColumn', 0, -1, 0, NULL, NULL, NULL),
(1102, 'LookupTableGoodSoilConditionFrameRootPilesWeightColumn', 1, 0, 0, NULL, 0, 0, 0, 'LookupTableGoodSoilConditionFrameRootPilesWeightColumn', 0, -1, 0, NULL, NULL, NULL),
(1104, 'LookupTableNumberOfTerminationsColumn', 1, 0, 0, NULL, 0, 0, 0, 'LookupTableNumberOfTerminationsColumn', 0, -1, 0, NULL, NULL, NULL),
(1105, 'LookupTablePoorSoilConditionFrameRootPilesWeightColumn', 1, 0, 0, NULL, 0, 0, 0, 'LookupTablePoorSoilConditionFrameRootPilesWeightColumn', 0, -1, 0, NULL, NULL, NULL),
(1106, 'LookupTableWeightColumn', 1, 0, 0, NULL, 0, 0, 0, 'LookupTableWeightColumn', 0, -1, 0, NULL, NULL, NULL),
(1114, 'MJW_tempT_Duty_Factor_AmineTe_MJ_U', 1, 0, 0, NULL, 0, 0, 0, 'MJW_tempT_Duty_Factor_AmineTe_MJ_U', 0, -1, 0, NULL, NULL, NULL),
(1115, 'MJW_tempT_Duty_Factor_MoleTe_MJ_U', 1, 0, 0, NULL, 0, 0, 0, 'MJW_tempT_Duty_Factor_MoleTe_MJ_U', 0, -1, 0, NULL, NULL, NULL),
(1160, 'MaxBulletVesselCapacity', 1, 9000, 16000, NULL, 0, 0, 0, 'MaxBulletVesselCapacity', 0, -1, 0, NULL, NULL, NULL),
(1161, 'MaxNumBulletVessels', 1, 0, 0, NULL, 0, 0, 0, 'MaxNumBulletVessels', 0, -1, 0, NULL, NULL, NULL),
(1162, 'MaxPressureInOffshoreGasLine', 1, 18000, 9060, NULL, 0, 0, 0, 'MaxPressureInOffshoreGasLine', 0, -1, 0, NULL, NULL, NULL),
(1163, 'MaxPressure_Liquid', 1, 18000, 9060, NULL, 0, 0, 0, 'MaxPressure_Liquid', 0, -1, 0, NULL, NULL, NULL),
(1164, 'MaxPressure_NGL_LPG_LNG', 1, 18000, 9060, NULL, 0, 0, 0, 'MaxPressure_NGL_LPG_LNG', 0, -1, 0, NULL, NULL, NULL),
(1165, 'MaxSphereVesselCapacity', 1, 9000, 16000, NULL, 0, 0, 0, 'MaxSphereVesselCapacity', 0, -1, 0, NULL, NULL, NULL),
(1166, 'MaximumBeamOrElectricPumpDepth', 1, 1000, 1000, NULL, 0, 0, 0, 'MaximumBeamOrElectricPumpDepth', 0, -1, 0, NULL, NULL, NULL),
(1167, 'MaximumBeamPumpFlowrate', 1, 35000, 17150, NULL, 0, 0, 0, 'MaximumBeamPumpFlowrate', 0, -1, 0, NULL, NULL, NULL),
(1168, 'Mech_FactPF_UMechH_UMaxSWL', 1, 13000, 4010, NULL, 0, 0, 0, 'Mech_FactPF_UMechH_UMaxSWL', 0, -1, 0, NULL, NULL, NULL),
(1169, 'Mech_FuncInt_FuncInt', 1, 0, 0, NULL, 0, 0, 0, 'Mech_FuncInt_FuncInt', 0, -1, 0, NULL, NULL, NULL),
(1170, 'Mech_Majore_UMechH', 1, 13000, 4010, NULL, 0, 0, 0, 'Mech_Majore_UMechH', 0, -1, 0, NULL, NULL, NULL),
(1174, 'MeteringSkidClosedDrainsFactor', 1, 0, 0, NULL, 0, 0, 0, 'MeteringSkidClosedDrainsFactor', 0, -1, 0, NULL, NULL, NULL),
(1175, 'MeteringSkidDieselStorageFactor', 1, 0, 0, NULL, 0, 0, 0, 'MeteringSkidDieselStorageFactor', 0, -1, 0, NULL, NULL, NULL),
(1176, 'MeteringSkidFlareAndVentFactor', 1, 0, 0, NULL, 0, 0, 0, 'MeteringSkidFlareAndVentFactor', 0, -1, 0, NULL, NULL, NULL),
(1177, 'MeteringSkidFuelGasFactor', 1, 0, 0, NULL, 0, 0, 0, 'MeteringSkidFuelGasFactor', 0, -1, 0, NULL, NULL, NULL),
(1178, 'MeteringSkidInstrumentAndPlantAirFactor', 1, 0, 0, NULL, 0, 0, 0, 'MeteringSkidInstrumentAndPlantAirFactor', 0, -1, 0, NULL, NULL, NULL),
(1179, 'MeteringSkidOpenDrainsFactor', 1, 0, 0, NULL, 0, 0, 0, 'MeteringSkidOpenDrainsFactor', 0, -1, 0, NULL, NULL, NULL),
(1182, 'MinPressure_NGL_LPG_LNG', 1, 18000, 9060, NULL, 0, 0, 0, 'MinPressure_NGL_LPG_LNG', 0, -1, 0, NULL, NULL, NULL),
(1194, 'NaturalGasConstant', 1, 37000, 20130, NULL, 0, 0, 0, 'NaturalGasConstant', 0, -1, 0, NULL, NULL, NULL),
(1196, 'NominalBoreExternalDiameter', 1, 0, 0, NULL, 0, 0, 0, 'NominalBoreExternalDiameter', 0, -1, 0, NULL, NULL, NULL),
(1197, 'NominalBoreInternalDiameter', 1, 0, 0, NULL, 0, 0, 0, 'NominalBoreInternalDiameter', 0, -1, 0, NULL, NULL, NULL),
(1198, 'NominalReferenceCNGExportStorageCapacity', 1, 9000, 16000, NULL, 0, 0, 0, 'NominalReferenceCNGExportStorageCapacity', 0, -1, 0, NULL, NULL, NULL),
(1199, 'NominalReferenceCNGExportStorageCapacityExponent', 1, 0, 0, NULL, 0, 0, 0, 'NominalReferenceCNGExportStorageCapacityExponent', 0, -1, 0, NULL, NULL, NULL),
(1200, 'NonElec_FactForW_Duty_UNonElecD', 1, 0, 0, NULL, 0, 0, 0, 'NonElec_FactForW_Duty_UNonElecD', 0, -1, 0, NULL, NULL, NULL),
(1203, 'ONSHRegasVapourisationRegasProcessType', 1, 0, 0, NULL, 0, 0, 0, 'ONSHRegasVapourisationRegasProcessType', 0, -1, 0, NULL, NULL, NULL),
(1211, 'OffshoreGasDisposalMethod', NULL, 0, 0, 'OffshoreGasDisposalMethod', 0, 0, 0, 'OffshoreGasDisposalMethod', 0, -1, 0, NULL, NULL, NULL),
(1216, 'OffshoreInsulationAerogelPipeInPipeDiameter', 1, 0, 0, NULL, 0, 0, 0, 'OffshoreInsulationAerogelPipeInPipeDiameter', 0, -1, 0, NULL, NULL, NULL),
(1217, 'OffshoreInsulationAerogelPipeInPipeNoneFifteenMm', 1, 0, 0, NULL, 0, 0, 0, 'OffshoreInsulationAerogelPipeInPipeNoneFifteenMm', 0, -1, 0, NULL, NULL, NULL),
(1218, 'OffshoreInsulationAerogelPipeInPipeNoneFiftyMm', 1, 0, 0, NULL, 0, 0, 0, 'OffshoreInsulationAerogelPipeInPipeNoneFiftyMm', 0, -1, 0, NULL, NULL, NULL),
(1219, 'OffshoreInsulationAerogelPipeInPipeNoneSeventyFiveMm', 1, 0, 0, NULL, 0, 0, 0, 'OffshoreInsulationAerogelPipeInPipeNoneSeventyFiveMm', 0, -1, 0, NULL, NULL, NULL),
(1220, 'OffshoreInsulationAerogelPipeInPipeNoneTwentyFiveMm', 1, 0, 0, NULL, 0, 0, 0, 'OffshoreInsulationAerogelPipeInPipeNoneTwentyFiveMm', 0, -1, 0, NULL, NULL, NULL),
(1222, 'OffshoreInsulationItpPipeInPipeDiameter', 1, 0, 0, NULL, 0, 0, 0, 'OffshoreInsulationItpPipeInPipeDiameter', 0, -1, 0, NULL, NULL, NULL),
(1223, 'OffshoreInsulationItpPipeInPipeNoneFifteenMm', 1, 0, 0, NULL, 0, 0, 0, 'OffshoreInsulationItpPipeInPipeNoneFifteenMm', 0, -1, 0, NULL, NULL, NULL),
(1224, 'OffshoreInsulationItpPipeInPipeNoneFiftyMm', 1, 0, 0, NULL, 0, 0, 0, 'OffshoreInsulationItpPipeInPipeNoneFiftyMm', 0, -1, 0, NULL, NULL, NULL),
(1225, 'OffshoreInsulationItpPipeInPipeNoneSeventyFiveMm', 1, 0, 0, NULL, 0, 0, 0, 'OffshoreInsulationItpPipeInPipeNoneSeventyFiveMm', 0, -1, 0, NULL, NULL, NULL),
(1226, 'OffshoreInsulationItpPipeInPipeNoneTwentyFiveMm', 1, 0, 0, NULL, 0, 0, 0, 'OffshoreInsulationItpPipeInPipeNoneTwentyFiveMm', 0, -1, 0, NULL, NULL, NULL),
(1228, 'OffshoreInsulationPufPipeInPipeDiameter', 1, 0, 0, NULL, 0, 0, 0, 'OffshoreInsulationPufPipeInPipeDiameter', 0, -1, 0, NULL, NULL, NULL),
(1229, 'OffshoreInsulationPufPipeInPipeNoneFifteenMm', 1, 0, 0, NULL, 0, 0, 0, 'OffshoreInsulationPufPipeInPipeNoneFifteenMm', 0, -1, 0, NULL, NULL, NULL),
(1230, 'OffshoreInsulationPufPipeInPipeNoneFiftyMm', 1, 0, 0, NULL, 0, 0, 0, 'OffshoreInsulationPufPipeInPipeNoneFiftyMm', 0, -1, 0, NULL, NULL, NULL),
(1231, 'OffshoreInsulationPufPipeInPipeNoneSeventyFiveMm', 1, 0, 0, NULL, 0, 0, 0, 'OffshoreInsulationPufPipeInPipeNoneSeventyFiveMm', 0, -1, 0, NULL, NULL, NULL),
(1232, 'OffshoreInsulationPufPipeInPipeNoneTwentyFiveMm', 1, 0, 0, NULL, 0, 0, 0, 'OffshoreInsulationPufPipeInPipeNoneTwentyFiveMm', 0, -1, 0, NULL, NULL, NULL),
(1234, 'OffshoreInsulationWetFoamFifteenMm', 1, 0, 0, NULL, 0, 0, 0, 'OffshoreInsulationWetFoamFifteenMm', 0, -1, 0, NULL, NULL, NULL),
(1235, 'OffshoreInsulationWetFoamFiftyMm', 1, 0, 0, NULL, 0, 0, 0, 'OffshoreInsulationWetFoamFiftyMm', 0, -1, 0, NULL, NULL, NULL),
(1236, 'OffshoreInsulationWetFoamSeventyFiveMm', 1, 0, 0, NULL, 0, 0, 0, 'OffshoreInsulationWetFoamSeventyFiveMm', 0, -1, 0, NULL, NULL, NULL),
(1237, 'OffshoreInsulationWetFoamTwentyFiveMm', 1, 0, 0, NULL, 0, 0, 0, 'OffshoreInsulationWetFoamTwentyFiveMm', 0, -1, 0, NULL, NULL, NULL),
(1238, 'OffshoreLeanGasMolecularWeightForGasCases', 1, 0, 0, NULL, 0, 0, 0, 'OffshoreLeanGasMolecularWeightForGasCases', 0, -1, 0, NULL, NULL, NULL),
(1239, 'OffshoreLeanGasMolecularWeightForOilCases', 1, 0, 0, NULL, 0, 0, 0, 'OffshoreLeanGasMolecularWeightForOilCases', 0, -1, 0, NULL, NULL, NULL),
(1241, 'OffshoreMercuryConcentration', 1, 104000, 72000, NULL, 0, 0, 0, 'OffshoreMercuryConcentration', 0, -1, 0, NULL, NULL, NULL),
(1243, 'OffshoreOnstreamDays', 1, 24000, 6000, NULL, 0, 0, 0, 'OffshoreOnstreamDays', 0, -1, 0, NULL, NULL, NULL),
(1247, 'OffshorePipelinesCarbonSteelPipeDiameter', 1, 0, 0, NULL, 0, 0, 0, 'OffshorePipelinesCarbonSteelPipeDiameter', 0, -1, 0, NULL, NULL, NULL),
(1248, 'OffshorePipelinesCarbonSteelPipePricePerTons', 1, 0, 0, NULL, 0, 0, 0, 'OffshorePipelinesCarbonSteelPipePricePerTons', 0, -1, 0, NULL, NULL, NULL),
(1268, 'OilExport_LiquidMeters_Weights', NULL, 0, 0, 'TabTXLiquidMeter', 0, 0, 0, 'OilExport_LiquidMeters_Weights', 0, -1, 0, NULL, NULL, NULL),
(1270, 'OilExport_PumpElectricDriverPowerWeight', NULL, 0, 0, 'tblPumpElectricDriverPowerWeight', 0, 0, 0, 'OilExport_PumpElectricDriverPowerWeight', 0, -1, 0, NULL, NULL, NULL),
(1271, 'OilExport_PumpPowerWeight', NULL, 0, 0, 'tblPumpPowerWeight', 0, 0, 0, 'OilExport_PumpPowerWeight', 0, -1, 0, NULL, NULL, NULL),
(1274, 'OilRiser_Pres', 1, 18000, 9060, NULL, 0, 0, 0, 'OilRiser_Pres', 0, -1, 0, NULL, NULL, NULL),
(1293, 'OnshoreBeamPump', 0, 0, 0, NULL, 0, 0, 0, 'OnshoreBeamPump', 0, -1, 0, NULL, NULL, NULL),
(1300, 'OnshoreDownholeElectricPump', 0, 0, 0, NULL, 0, 0, 0, 'OnshoreDownholeElectricPump', 0, -1, 0, NULL, NULL, NULL),
(1301, 'OnshoreDownholeHydraulicPump', 0, 0, 0, NULL, 0, 0, 0, 'OnshoreDownholeHydraulicPump', 0, -1, 0, NULL, NULL, NULL),
(1308, 'OnshoreInsulationWetFoamFifteenMm', 1, 0, 0, NULL, 0, 0, 0, 'OnshoreInsulationWetFoamFifteenMm', 0, -1, 0, NULL, NULL, NULL),
(1309, 'OnshoreInsulationWetFoamFiftyMm', 1, 0, 0, NULL, 0, 0, 0, 'OnshoreInsulationWetFoamFiftyMm', 0, -1, 0, NULL, NULL, NULL),
(1310, 'OnshoreInsulationWetFoamSeventyFiveMm', 1, 0, 0, NULL, 0, 0, 0, 'OnshoreInsulationWetFoamSeventyFiveMm', 0, -1, 0, NULL, NULL, NULL),
(1311, 'OnshoreInsulationWetFoamTwentyFiveMm', 1, 0, 0, NULL, 0, 0, 0, 'OnshoreInsulationWetFoamTwentyFiveMm', 0, -1, 0, NULL, NULL, NULL),
(1312, 'OnshoreLeanGasMolecularWeightForGasCases', 1, 0, 0, NULL, 0, 0, 0, 'OnshoreLeanGasMolecularWeightForGasCases', 0, -1, 0, NULL, NULL, NULL),
(1313, 'OnshoreLeanGasMolecularWeightForOilCases', 1, 0, 0, NULL, 0, 0, 0, 'OnshoreLeanGasMolecularWeightForOilCases', 0, -1, 0, NULL, NULL, NULL),
(1315, 'OnshoreMercuryConcentration', 1, 104000, 72000, NULL, 0, 0, 0, 'OnshoreMercuryConcentration', 0, -1, 0, NULL, NULL, NULL),
(1317, 'OnshoreOnstreamDays', 1, 24000, 6000, NULL, 0, 0, 0, 'OnshoreOnstreamDays', 0, -1, 0, NULL, NULL, NULL),
(1325, 'OnshoreTankHeightDiameterRatioMaxValue', 1, 0, 0, NULL, 0, 0, 0, 'OnshoreTankHeightDiameterRatioMaxValue', 0, -1, 0, NULL, NULL, NULL),
(1347, 'OpenDrainsWeightFactor', 1, 0, 0, NULL, 0, 0, 0, 'OpenDrainsWeightFactor', 0, -1, 0, NULL, NULL, NULL),
(1348, 'OpenDrains_CoefficientTables', 1, 0, 0, NULL, 0, 0, 0, 'OpenDrains_CoefficientTables', 0, -1, 0, NULL, NULL, NULL),
(1349, 'Open_Factor_UOpenD_UOpen', 1, 0, 0, NULL, 0, 0, 0, 'Open_Factor_UOpenD_UOpen', 0, -1, 0, NULL, NULL, NULL),
(1357, 'OverallClosedDrainsFactor', 1, 0, 0, NULL, 0, 0, 0, 'OverallClosedDrainsFactor', 0, -1, 0, NULL, NULL, NULL),
(1358, 'OverallDieselStorageFactor', 1, 0, 0, NULL, 0, 0, 0, 'OverallDieselStorageFactor', 0, -1, 0, NULL, NULL, NULL),
(1359, 'OverallFlareAndVentFactor', 1, 0, 0, NULL, 0, 0, 0, 'OverallFlareAndVentFactor', 0, -1, 0, NULL, NULL, NULL),
(1360, 'OverallFuelGasFactor', 1, 0, 0, NULL, 0, 0, 0, 'OverallFuelGasFactor', 0, -1, 0, NULL, NULL, NULL),
(1361, 'OverallInstrumentAndPlantAirFactor', 1, 0, 0, NULL, 0, 0, 0, 'OverallInstrumentAndPlantAirFactor', 0, -1, 0, NULL, NULL, NULL),
(1362, 'OverallOpenDrainsFactor', 1, 0, 0, NULL, 0, 0, 0, 'OverallOpenDrainsFactor', 0, -1, 0, NULL, NULL, NULL),
(1372, 'PIPELINESIZING_MATERIALPROPERTIES', NULL, 0, 0, 'TabPLMaterialProperties', 0, 0, 0, 'PIPELINESIZING_MATERIALPROPERTIES', 0, -1, 0, NULL, NULL, NULL),
(1377, 'PLOnStationPowerStandbyPowerSetpoint', 1, 0, 0, NULL, 0, 0, 0, 'PLOnStationPowerStandbyPowerSetpoint', 0, -1, 0, NULL, NULL, NULL),
(1378, 'PLOnStationPowerWeightEfficiencyClosedDrains', 1, 72000, 49000, NULL, 0, 0, 0, 'PLOnStationPowerWeightEfficiencyClosedDrains', 0, -1, 0, NULL, NULL, NULL),
(1379, 'PLOnStationPowerWeightEfficiencyDieselStorage', 1, 72000, 49000, NULL, 0, 0, 0, 'PLOnStationPowerWeightEfficiencyDieselStorage', 0, -1, 0, NULL, NULL, NULL),
(1380, 'PLOnStationPowerWeightEfficiencyFlareAndVent', 1, 72000, 49000, NULL, 0, 0, 0, 'PLOnStationPowerWeightEfficiencyFlareAndVent', 0, -1, 0, NULL, NULL, NULL),
(1381, 'PLOnStationPowerWeightEfficiencyFuelGas', 1, 72000, 49000, NULL, 0, 0, 0, 'PLOnStationPowerWeightEfficiencyFuelGas', 0, -1, 0, NULL, NULL, NULL),
(1382, 'PLOnStationPowerWeightEfficiencyInstrumentAndPlantAir', 1, 72000, 49000, NULL, 0, 0, 0, 'PLOnStationPowerWeightEfficiencyInstrumentAndPlantAir', 0, -1, 0, NULL, NULL, NULL),
(1383, 'PLOnStationPowerWeightEfficiencyOpenDrains', 1, 72000, 49000, NULL, 0, 0, 0, 'PLOnStationPowerWeightEfficiencyOpenDrains', 0, -1, 0, NULL, NULL, NULL),
(1384, 'PLOnStationSafety', NULL, 0, 0, 'tblPLOnStationSafety', 0, 0, 0, 'PLOnStationSafety', 0, -1, 0, NULL, NULL, NULL),
(1394, 'PRDepuraterArea', NULL, 0, 0, 'tblPRDepuraterArea', 0, 0, 0, 'PRDepuraterArea', 0, -1, 0, NULL, NULL, NULL),
(1395, 'PRDepuraterNoOfTrains', NULL, 0, 0, 'tblPRDepuraterNoOfTrains', 0, 0, 0, 'PRDepuraterNoOfTrains', 0, -1, 0, NULL, NULL, NULL),
(1396, 'PRDepuraterPower', NULL, 0, 0, 'tblPRDepuraterPower', 0, 0, 0, 'PRDepuraterPower', 0, -1, 0, NULL, NULL, NULL),
(1397, 'PRDepuraterWeight', NULL, 0, 0, 'tblPRDepuraterWeight', 0, 0, 0, 'PRDepuraterWeight', 0, -1, 0, NULL, NULL, NULL),
(1398, 'PRDischargeConcentrationPPM', 1, 93000, 61000, NULL, 0, 0, 0, 'PRDischargeConcentrationPPM', 0, -1, 0, NULL, NULL, NULL),
(1399, 'PRFlashDrumArea', NULL, 0, 0, 'tblPRFlashDrumArea', 0, 0, 0, 'PRFlashDrumArea', 0, -1, 0, NULL, NULL, NULL),
(1400, 'PRFlashDrumNoOfTrains', NULL, 0, 0, 'tblPRFlashDrumNoOfTrains', 0, 0, 0, 'PRFlashDrumNoOfTrains', 0, -1, 0, NULL, NULL, NULL),
(1401, 'PRFlashDrumWeight', NULL, 0, 0, 'tblPRFlashDrumWeight', 0, 0, 0, 'PRFlashDrumWeight', 0, -1, 0, NULL, NULL, NULL),
(1402, 'PRTiltedPlateSeparatorArea', NULL, 0, 0, 'tblPRTPSArea', 0, 0, 0, 'PRTiltedPlateSeparatorArea', 0, -1, 0, NULL, NULL, NULL),
(1403, 'PRTiltedPlateSeparatorNoOfTrains', NULL, 0, 0, 'tblPRTPSNoOfTrains', 0, 0, 0, 'PRTiltedPlateSeparatorNoOfTrains', 0, -1, 0, NULL, NULL, NULL),
(1404, 'PRTiltedPlateSeparatorWeight', NULL, 0, 0, 'tblPRTPSWeight', 0, 0, 0, 'PRTiltedPlateSeparatorWeight', 0, -1, 0, NULL, NULL, NULL),
(1405, 'PUMPPOWERWEIGHT', NULL, 0, 0, 'tblPumpPowerWeight', 0, 0, 0, 'PUMPPOWERWEIGHT', 0, -1, 0, NULL, NULL, NULL),
(1410, 'PeriodOneCost', 1, 0, 0, NULL, 0, 0, 0, 'PeriodOneCost', 0, -1, 0, NULL, NULL, NULL),
(1411, 'PeriodOneTime', 1, 0, 0, NULL, 0, 0, 0, 'PeriodOneTime', 0, -1, 0, NULL, NULL, NULL),
(1412, 'PeriodThreeCost', 1, 0, 0, NULL, 0, 0, 0, 'PeriodThreeCost', 0, -1, 0, NULL, NULL, NULL),
(1413, 'PeriodThreeTime', 1, 0, 0, NULL, 0, 0, 0, 'PeriodThreeTime', 0, -1, 0, NULL, NULL, NULL),
(1414, 'PeriodTwoCost', 1, 0, 0, NULL, 0, 0, 0, 'PeriodTwoCost', 0, -1, 0, NULL, NULL, NULL),
(1415, 'PeriodTwoTime', 1, 0, 0, NULL, 0, 0, 0, 'PeriodTwoTime', 0, -1, 0, NULL, NULL, NULL),
(1417, 'PhysicalProperties', NULL, 0, 0, 'PhysicalProperties', 0, 0, 0, 'PhysicalProperties', 0, -1, 0, NULL, NULL, NULL),
(1419, 'PigLauncherSkidClosedDrainsFactor', 1, 0, 0, NULL, 0, 0, 0, 'PigLauncherSkidClosedDrainsFactor', 0, -1, 0, NULL, NULL, NULL),
(1420, 'PigLauncherSkidDieselStorageFactor', 1, 0, 0, NULL, 0, 0, 0, 'PigLauncherSkidDieselStorageFactor', 0, -1, 0, NULL, NULL, NULL),
(1421, 'PigLauncherSkidFlareAndVentFactor', 1, 0, 0, NULL, 0, 0, 0, 'PigLauncherSkidFlareAndVentFactor', 0, -1, 0, NULL, NULL, NULL),
(1422, 'PigLauncherSkidFuelGasFactor', 1, 0, 0, NULL, 0, 0, 0, 'PigLauncherSkidFuelGasFactor', 0, -1, 0, NULL, NULL, NULL),
(1423, 'PigLauncherSkidInstrumentAndPlantAirFactor', 1, 0, 0, NULL, 0, 0, 0, 'PigLauncherSkidInstrumentAndPlantAirFactor', 0, -1, 0, NULL, NULL, NULL),
(1424, 'PigLauncherSkidOpenDrainsFactor', 1, 0, 0, NULL, 0, 0, 0, 'PigLauncherSkidOpenDrainsFactor', 0, -1, 0, NULL, NULL, NULL),
(1425, 'PigReceiverSkidClosedDrainsFactor', 1, 0, 0, NULL, 0, 0, 0, 'PigReceiverSkidClosedDrainsFactor', 0, -1, 0, NULL, NULL, NULL),
(1426, 'PigReceiverSkidDieselStorageFactor', 1, 0, 0, NULL, 0, 0, 0, 'PigReceiverSkidDieselStorageFactor', 0, -1, 0, NULL, NULL, NULL),
(1427, 'PigReceiverSkidFlareAndVentFactor', 1, 0, 0, NULL, 0, 0, 0, 'PigReceiverSkidFlareAndVentFactor', 0, -1, 0, NULL, NULL, NULL),
(1428, 'PigReceiverSkidFuelGasFactor', 1, 0, 0, NULL, 0, 0, 0, 'PigReceiverSkidFuelGasFactor', 0, -1, 0, NULL, NULL, NULL),
(1429, 'PigReceiverSkidInstrumentAndPlantAirFactor', 1, 0, 0, NULL, 0, 0, 0, 'PigReceiverSkidInstrumentAndPlantAirFactor', 0, -1, 0, NULL, NULL, NULL),
(1430, 'PigReceiverSkidOpenDrainsFactor', 1, 0, 0, NULL, 0, 0, 0, 'PigReceiverSkidOpenDrainsFactor', 0, -1, 0, NULL, NULL, NULL),
(1432, 'PipItpIzoflexAnnularGap15', 1, 1000, 1070, NULL, 0, 0, 0, 'PipItpIzoflexAnnularGap15', 0, -1, 0, NULL, NULL, NULL),
(1433, 'PipItpIzoflexAnnularGap25', 1, 1000, 1070, NULL, 0, 0, 0, 'PipItpIzoflexAnnularGap25', 0, -1, 0, NULL, NULL, NULL),
(1434, 'PipItpIzoflexAnnularGap50', 1, 1000, 1070, NULL, 0, 0, 0, 'PipItpIzoflexAnnularGap50', 0, -1, 0, NULL, NULL, NULL),
(1435, 'PipItpIzoflexAnnularGap75', 1, 1000, 1070, NULL, 0, 0, 0, 'PipItpIzoflexAnnularGap75', 0, -1, 0, NULL, NULL, NULL),
(1436, 'PipPufThermalConductivities', 1, 54000, 34010, NULL, 0, 0, 0, 'PipPufThermalConductivities', 0, -1, 0, NULL, NULL, NULL),
(1450, 'PipelineElevatedBlastRock', 1, 0, 0, NULL, 0, 0, 0, 'PipelineElevatedBlastRock', 0, -1, 0, NULL, NULL, NULL),
(1451, 'PipelineElevatedImprovedAreasCountryside', 1, 0, 0, NULL, 0, 0, 0, 'PipelineElevatedImprovedAreasCountryside', 0, -1, 0, NULL, NULL, NULL),
(1452, 'PipelineElevatedImprovedAreasUrban', 1, 0, 0, NULL, 0, 0, 0, 'PipelineElevatedImprovedAreasUrban', 0, -1, 0, NULL, NULL, NULL),
(1453, 'PipelineElevatedNormalUseClayNotRockyGeoTechLow', 1, 0, 0, NULL, 0, 0, 0, 'PipelineElevatedNormalUseClayNotRockyGeoTechLow', 0, -1, 0, NULL, NULL, NULL),
(1454, 'PipelineElevatedNormalUseClearRockyAreaGeoTechHigh', 1, 0, 0, NULL, 0, 0, 0, 'PipelineElevatedNormalUseClearRockyAreaGeoTechHigh', 0, -1, 0, NULL, NULL, NULL),
(1455, 'PipelineElevatedNormalUseSandySandstoneUnstableRock', 1, 0, 0, NULL, 0, 0, 0, 'PipelineElevatedNormalUseSandySandstoneUnstableRock', 0, -1, 0, NULL, NULL, NULL),
(1456, 'PipelineElevatedVeryMushySwampyCultivated', 1, 0, 0, NULL, 0, 0, 0, 'PipelineElevatedVeryMushySwampyCultivated', 0, -1, 0, NULL, NULL, NULL),
(1495, 'PlantAir_CoefficientTables', 1, 0, 0, NULL, 0, 0, 0, 'PlantAir_CoefficientTables', 0, -1, 0, NULL, NULL, NULL),
(1502, 'PlantSteam_CoefficientTables', 1, 0, 0, NULL, 0, 0, 0, 'PlantSteam_CoefficientTables', 0, -1, 0, NULL, NULL, NULL),
(1503, 'PlantWater_CoefficientTables', 1, 0, 0, NULL, 0, 0, 0, 'PlantWater_CoefficientTables', 0, -1, 0, NULL, NULL, NULL),
(1513, 'PletValveWeight', NULL, 0, 0, 'TabPletWeight', 0, 0, 0, 'PletValveWeight', 0, -1, 0, NULL, NULL, NULL),
(1514, 'PmMduPrXBak', 1, 0, 0, NULL, 0, 0, 0, 'PmMduPrXBak', 0, -1, 0, NULL, NULL, NULL),
(1515, 'PmPipSpoolPr', 1, 0, 0, NULL, 0, 0, 0, 'PmPipSpoolPr', 0, -1, 0, NULL, NULL, NULL),
(1516, 'PmStlWrkPr', 1, 0, 0, NULL, 0, 0, 0, 'PmStlWrkPr', 0, -1, 0, NULL, NULL, NULL),
(1517, 'Potable_RatioManning_UPotableF_UPotableFM', 1, 13000, 4010, NULL, 0, 0, 0, 'Potable_RatioManning_UPotableF_UPotableFM', 0, -1, 0, NULL, NULL, NULL),
(1521, 'PowerDistributionClosedDrainsFactor', 1, 0, 0, NULL, 0, 0, 0, 'PowerDistributionClosedDrainsFactor', 0, -1, 0, NULL, NULL, NULL),
(1522, 'PowerDistributionDieselStorageFactor', 1, 0, 0, NULL, 0, 0, 0, 'PowerDistributionDieselStorageFactor', 0, -1, 0, NULL, NULL, NULL),
(1523, 'PowerDistributionFlareAndVentFactor', 1, 0, 0, NULL, 0, 0, 0, 'PowerDistributionFlareAndVentFactor', 0, -1, 0, NULL, NULL, NULL),
(1524, 'PowerDistributionFuelGasFactor', 1, 0, 0, NULL, 0, 0, 0, 'PowerDistributionFuelGasFactor', 0, -1, 0, NULL, NULL, NULL),
(1525, 'PowerDistributionInstrumentAndPlantAirFactor', 1, 0, 0, NULL, 0, 0, 0, 'PowerDistributionInstrumentAndPlantAirFactor', 0, -1, 0, NULL, NULL, NULL),
(1526, 'PowerDistributionOpenDrainsFactor', 1, 0, 0, NULL, 0, 0, 0, 'PowerDistributionOpenDrainsFactor', 0, -1, 0, NULL, NULL, NULL),
(1527, 'PowerGenerationClosedDrainsFactor', 1, 0, 0, NULL, 0, 0, 0, 'PowerGenerationClosedDrainsFactor', 0, -1, 0, NULL, NULL, NULL),
(1528, 'PowerGenerationDieselStorageFactor', 1, 0, 0, NULL, 0, 0, 0, 'PowerGenerationDieselStorageFactor', 0, -1, 0, NULL, NULL, NULL),
(1529, 'PowerGenerationFlareAndVentFactor', 1, 0, 0, NULL, 0, 0, 0, 'PowerGenerationFlareAndVentFactor', 0, -1, 0, NULL, NULL, NULL),
(1530, 'PowerGenerationFuelGasFactor', 1, 0, 0, NULL, 0, 0, 0, 'PowerGenerationFuelGasFactor', 0, -1, 0, NULL, NULL, NULL),
(1531, 'PowerGenerationInstrumentAndPlantAirFactor', 1, 0, 0, NULL, 0, 0, 0, 'PowerGenerationInstrumentAndPlantAirFactor', 0, -1, 0, NULL, NULL, NULL),
(1532, 'PowerGenerationOpenDrainsFactor', 1, 0, 0, NULL, 0, 0, 0, 'PowerGenerationOpenDrainsFactor', 0, -1, 0, NULL, NULL, NULL),
(1534, 'PowerSparingFactor', 1, 0, 0, NULL, 0, 0, 0, 'PowerSparingFactor', 0, -1, 0, NULL, NULL, NULL),
(1535, 'Power_Adjustment', 1, 0, 0, NULL, 0, 0, 0, 'Power_Adjustment', 0, -1, 0, NULL, NULL, NULL),
(1536, 'Power_EmergencyFraction', 1, 0, 0, NULL, 0, 0, 0, 'Power_EmergencyFraction', 0, -1, 0, NULL, NULL, NULL),
(1537, 'Power_Factor_UAvFu_AvFuS', 1, 0, 0, NULL, 0, 0, 0, 'Power_Factor_UAvFu_AvFuS', 0, -1, 0, NULL, NULL, NULL),
(1538, 'Power_Factor_UCMedium_UCS', 1, 0, 0, NULL, 0, 0, 0, 'Power_Factor_UCMedium_UCS', 0, -1, 0, NULL, NULL, NULL),
(1539, 'Power_Factor_UClose_UClosS', 1, 0, 0, NULL, 0, 0, 0, 'Power_Factor_UClose_UClosS', 0, -1, 0, NULL, NULL, NULL),
(1540, 'Power_Factor_UDiesel_DPS', 1, 0, 0, NULL, 0, 0, 0, 'Power_Factor_UDiesel_DPS', 0, -1, 0, NULL, NULL, NULL),
(1541, 'Power_Factor_UFire_UFirefigP', 1, 0, 0, NULL, 0, 0, 0, 'Power_Factor_UFire_UFirefigP', 0, -1, 0, NULL, NULL, NULL),
(1542, 'Power_Factor_UFlare_UFlaneN', 1, 0, 0, NULL, 0, 0, 0, 'Power_Factor_UFlare_UFlaneN', 0, -1, 0, NULL, NULL, NULL),
(1543, 'Power_Factor_UFuel_UFuel', 1, 0, 0, NULL, 0, 0, 0, 'Power_Factor_UFuel_UFuel', 0, -1, 0, NULL, NULL, NULL),
(1544, 'Power_Factor_UHMedium_UHS', 1, 0, 0, NULL, 0, 0, 0, 'Power_Factor_UHMedium_UHS', 0, -1, 0, NULL, NULL, NULL),
(1545, 'Power_Factor_UHVAC_UHVAC', 1, 0, 0, NULL, 0, 0, 0, 'Power_Factor_UHVAC_UHVAC', 0, -1, 0, NULL, NULL, NULL),
(1546, 'Power_Factor_UInert_UNI', 1, 0, 0, NULL, 0, 0, 0, 'Power_Factor_UInert_UNI', 0, -1, 0, NULL, NULL, NULL),
(1547, 'Power_Factor_UInstr_IaP', 1, 0, 0, NULL, 0, 0, 0, 'Power_Factor_UInstr_IaP', 0, -1, 0, NULL, NULL, NULL),
(1548, 'Power_Factor_ULifeb_ULife', 1, 0, 0, NULL, 0, 0, 0, 'Power_Factor_ULifeb_ULife', 0, -1, 0, NULL, NULL, NULL),
(1549, 'Power_Factor_UMech_UMechH', 1, 0, 0, NULL, 0, 0, 0, 'Power_Factor_UMech_UMechH', 0, -1, 0, NULL, NULL, NULL),
(1550, 'Power_Factor_UOpenD_UOpenDrainsP', 1, 0, 0, NULL, 0, 0, 0, 'Power_Factor_UOpenD_UOpenDrainsP', 0, -1, 0, NULL, NULL, NULL),
(1551, 'Power_Factor_UPWater_UHPPump', 1, 0, 0, NULL, 0, 0, 0, 'Power_Factor_UPWater_UHPPump', 0, -1, 0, NULL, NULL, NULL),
(1552, 'Power_Factor_UPotable_UPW', 1, 0, 0, NULL, 0, 0, 0, 'Power_Factor_UPotable_UPW', 0, -1, 0, NULL, NULL, NULL),
(1553, 'Power_Factor_USewage_USewer', 1, 0, 0, NULL, 0, 0, 0, 'Power_Factor_USewage_USewer', 0, -1, 0, NULL, NULL, NULL),
(1554, 'Power_Factor_Uunclass_FP', 1, 0, 0, NULL, 0, 0, 0, 'Power_Factor_Uunclass_FP', 0, -1, 0, NULL, NULL, NULL),
(1556, 'Power_OffshoreConstructionMass', 1, 0, 0, NULL, 0, 0, 0, 'Power_OffshoreConstructionMass', 0, -1, 0, NULL, NULL, NULL),
(1557, 'Power_OffshoreTransformerElectricPropulsion', NULL, 0, 0, 'Power_OffshoreTransformerElectricPropulsion', 0, 0, 0, 'Power_OffshoreTransformerElectricPropulsion', 0, -1, 0, NULL, NULL, NULL),
(1558, 'Power_OffshoreTransformerElectricPropulsionMass', 1, 0, 0, NULL, 0, 0, 0, 'Power_OffshoreTransformerElectricPropulsionMass', 0, -1, 0, NULL, NULL, NULL),
(1559, 'Power_VoltageAmp', 1, 0, 0, NULL, 0, 0, 0, 'Power_VoltageAmp', 0, -1, 0, NULL, NULL, NULL),
(1995, 'Produce_Factor_UPWater', NULL, 0, 0, 'tblUtilitiesProducedWater', 0, 0, 0, 'Produce_Factor_UPWater', 0, -1, 0, NULL, NULL, NULL),
(1996, 'ProductionDeck_WHRCost_GreaterEqual8MW', 1, 0, 0, NULL, 0, 0, 0, 'ProductionDeck_WHRCost_GreaterEqual8MW', 0, -1, 0, NULL, NULL, NULL),
(1997, 'ProductionDeck_WHRCost_LessThan8MW', 1, 0, 0, NULL, 0, 0, 0, 'ProductionDeck_WHRCost_LessThan8MW', 0, -1, 0, NULL, NULL, NULL),
(1998, 'ProductionDefaultTopOfRiserGasCasePressure', 1, 18000, 9060, NULL, 0, 0, 0, 'ProductionDefaultTopOfRiserGasCasePressure', 0, -1, 0, NULL, NULL, NULL),
(1999, 'ProductionDefaultTopOfRiserOilCasePressure', 1, 18000, 9060, NULL, 0, 0, 0, 'ProductionDefaultTopOfRiserOilCasePressure', 0, -1, 0, NULL, NULL, NULL),
(2010, 'PufThermalConductivities', 1, 54000, 34010, NULL, 0, 0, 0, 'PufThermalConductivities', 0, -1, 0, NULL, NULL, NULL),
(2011, 'PumpCentrifugal2', NULL, 0, 0, 'PumpCentrifugal2', 0, 0, 0, 'PumpCentrifugal2', 0, -1, 0, NULL, NULL, NULL),
(2012, 'PumpCentrifugal2_Area', 1, 0, 0, NULL, 0, 0, 0, 'PumpCentrifugal2_Area', 0, -1, 0, NULL, NULL, NULL),
(2013, 'PumpCentrifugal2_InputPower_kW', 1, 0, 0, NULL, 0, 0, 0, 'PumpCentrifugal2_InputPower_kW', 0, -1, 0, NULL, NULL, NULL),
(2014, 'PumpCentrifugal2_Weight', 1, 0, 0, NULL, 0, 0, 0, 'PumpCentrifugal2_Weight', 0, -1, 0, NULL, NULL, NULL),
(2015, 'PumpEFF', 1, 0, 0, NULL, 0, 0, 0, 'PumpEFF', 0, -1, 0, NULL, NULL, NULL),
(2016, 'PumpPowerMotorFactorEvaluated', NULL, 0, 0, 'TabTFPumpPowerMotor', 0, 0, 0, 'PumpPowerMotorFactorEvaluated', 0, -1, 0, NULL, NULL, NULL),
(2018, 'PumpingEquipmentClosedDrainsFactor', 1, 0, 0, NULL, 0, 0, 0, 'PumpingEquipmentClosedDrainsFactor', 0, -1, 0, NULL, NULL, NULL),
(2019, 'PumpingEquipmentDieselStorageFactor', 1, 0, 0, NULL, 0, 0, 0, 'PumpingEquipmentDieselStorageFactor', 0, -1, 0, NULL, NULL, NULL),
(2020, 'PumpingEquipmentFlareAndVentFactor', 1, 0, 0, NULL, 0, 0, 0, 'PumpingEquipmentFlareAndVentFactor', 0, -1, 0, NULL, NULL, NULL),
(2021, 'PumpingEquipmentFuelGasFactor', 1, 0, 0, NULL, 0, 0, 0, 'PumpingEquipmentFuelGasFactor', 0, -1, 0, NULL, NULL, NULL),
(2022, 'PumpingEquipmentInstrumentAndPlantAirFactor', 1, 0, 0, NULL, 0, 0, 0, 'PumpingEquipmentInstrumentAndPlantAirFactor', 0, -1, 0, NULL, NULL, NULL),
(2023, 'PumpingEquipmentOpenDrainsFactor', 1, 0, 0, NULL, 0, 0, 0, 'PumpingEquipmentOpenDrainsFactor', 0, -1, 0, NULL, NULL, NULL),
(2025, 'QCoolingSeawaterTemperature', 1, 17000, 8010, NULL, 0, 0, 0, 'QCoolingSeawaterTemperature', 0, -1, 0, NULL, NULL, NULL),
(2035, 'QUENUMB_SteelDensity', 1, 41000, 22000, NULL, 0, 0, 0, 'QUENUMB_SteelDensity', 0, -1, 0, NULL, NULL, NULL),
(2043, 'ReboilerShellSpecificHeat', 1, 50000, 30000, NULL, 0, 0, 0, 'ReboilerShellSpecificHeat', 0, -1, 0, NULL, NULL, NULL),
(2044, 'ReboilerShellViscosity', 1, 55000, 35000, NULL, 0, 0, 0, 'ReboilerShellViscosity', 0, -1, 0, NULL, NULL, NULL),
(2047, 'ReducerSkidClosedDrainsFactor', 1, 0, 0, NULL, 0, 0, 0, 'ReducerSkidClosedDrainsFactor', 0, -1, 0, NULL, NULL, NULL),
(2048, 'ReducerSkidDieselStorageFactor', 1, 0, 0, NULL, 0, 0, 0, 'ReducerSkidDieselStorageFactor', 0, -1, 0, NULL, NULL, NULL),
(2049, 'ReducerSkidFlareAndVentFactor', 1, 0, 0, NULL, 0, 0, 0, 'ReducerSkidFlareAndVentFactor', 0, -1, 0, NULL, NULL, NULL),
(2050, 'ReducerSkidFuelGasFactor', 1, 0, 0, NULL, 0, 0, 0, 'ReducerSkidFuelGasFactor', 0, -1, 0, NULL, NULL, NULL),
(2051, 'ReducerSkidInstrumentAndPlantAirFactor', 1, 0, 0, NULL, 0, 0, 0, 'ReducerSkidInstrumentAndPlantAirFactor', 0, -1, 0, NULL, NULL, NULL),
(2052, 'ReducerSkidOpenDrainsFactor', 1, 0, 0, NULL, 0, 0, 0, 'ReducerSkidOpenDrainsFactor', 0, -1, 0, NULL, NULL, NULL),
(2054, 'RegDemandInterpTableIndependentVar', NULL, 0, 0, 'TabPRControlCommPowerDemand', 0, 0, 0, 'RegDemandInterpTableIndependentVar', 0, -1, 0, NULL, NULL, NULL),
(2055, 'ReliefFlare_AtmosphericStoragePercent', 1, 0, 0, NULL, 0, 0, 0, 'ReliefFlare_AtmosphericStoragePercent', 0, -1, 0, NULL, NULL, NULL),
(2056, 'ReliefFlare_EmergencyPowerPercentTables', 1, 0, 0, NULL, 0, 0, 0, 'ReliefFlare_EmergencyPowerPercentTables', 0, -1, 0, NULL, NULL, NULL),
(2057, 'ReliefFlare_GasolineExportMeteringPercent', 1, 0, 0, NULL, 0, 0, 0, 'ReliefFlare_GasolineExportMeteringPercent', 0, -1, 0, NULL, NULL, NULL),
(2058, 'ReliefFlare_GasolineExportPumpingPercent', 1, 0, 0, NULL, 0, 0, 0, 'ReliefFlare_GasolineExportPumpingPercent', 0, -1, 0, NULL, NULL, NULL),
(2059, 'ReliefFlare_LPGExportMeteringPercent', 1, 0, 0, NULL, 0, 0, 0, 'ReliefFlare_LPGExportMeteringPercent', 0, -1, 0, NULL, NULL, NULL),
(2060, 'ReliefFlare_LPGExportPumpingPercent', 1, 0, 0, NULL, 0, 0, 0, 'ReliefFlare_LPGExportPumpingPercent', 0, -1, 0, NULL, NULL, NULL),
(2061, 'ReliefFlare_NGLExportMeteringPercent', 1, 0, 0, NULL, 0, 0, 0, 'ReliefFlare_NGLExportMeteringPercent', 0, -1, 0, NULL, NULL, NULL),
(2062, 'ReliefFlare_NGLExportPumpingPercent', 1, 0, 0, NULL, 0, 0, 0, 'ReliefFlare_NGLExportPumpingPercent', 0, -1, 0, NULL, NULL, NULL),
(2063, 'ReliefFlare_OilExportMeteringPercent', 1, 0, 0, NULL, 0, 0, 0, 'ReliefFlare_OilExportMeteringPercent', 0, -1, 0, NULL, NULL, NULL),
(2064, 'ReliefFlare_OilExportPumpingPercent', 1, 0, 0, NULL, 0, 0, 0, 'ReliefFlare_OilExportPumpingPercent', 0, -1, 0, NULL, NULL, NULL),
(2065, 'ReliefFlare_PressurisedStoragePercent', 1, 0, 0, NULL, 0, 0, 0, 'ReliefFlare_PressurisedStoragePercent', 0, -1, 0, NULL, NULL, NULL),
(2066, 'RemoteControl_Size_te_Item', NULL, 0, 0, 'tblTFMassBLC', 0, 0, 0, 'RemoteControl_Size_te_Item', 0, -1, 0, NULL, NULL, NULL),
(2073, 'RiserSystemMaximumTotalSizeIn', 1, 0, 0, NULL, 0, 0, 0, 'RiserSystemMaximumTotalSizeIn', 0, -1, 0, NULL, NULL, NULL),
(2078, 'RtfOnAirSeparationUnitSize', NULL, 0, 0, 'tblRtfOnAirSeparationUnitSize', 0, 0, 0, 'RtfOnAirSeparationUnitSize', 0, -1, 0, NULL, NULL, NULL),
(2079, 'RtfOnSafety_VarRange', NULL, 0, 0, 'tblRtfOnSafety', 0, 0, 0, 'RtfOnSafety_VarRange', 0, -1, 0, NULL, NULL, NULL),
(2080, 'RtfOnUtilFG_VarRange', NULL, 0, 0, 'tblRtfOnUtilFG', 0, 0, 0, 'RtfOnUtilFG_VarRange', 0, -1, 0, NULL, NULL, NULL),
(2081, 'RtfOnUtilHM_VarLimit', NULL, 0, 0, 'tblRtfOnUtilHM', 0, 0, 0, 'RtfOnUtilHM_VarLimit', 0, -1, 0, NULL, NULL, NULL),
(2115, 'SKIDTYPEP2MWF', NULL, 0, 0, 'tblWIFineFilterWeights', 0, 0, 0, 'SKIDTYPEP2MWF', 0, -1, 0, NULL, NULL, NULL),
(2116, 'SKIDTYPEP2MWVD', NULL, 0, 0, 'tblWIVacuumDeaeratorWeights', 0, 0, 0, 'SKIDTYPEP2MWVD', 0, -1, 0, NULL, NULL, NULL),
(2117, 'SafetyClosedDrainsFactor', 1, 0, 0, NULL, 0, 0, 0, 'SafetyClosedDrainsFactor', 0, -1, 0, NULL, NULL, NULL),
(2118, 'SafetyDieselStorageFactor', 1, 0, 0, NULL, 0, 0, 0, 'SafetyDieselStorageFactor', 0, -1, 0, NULL, NULL, NULL),
(2119, 'SafetyFactorCollapse_Offshore', 1, 0, 0, NULL, 0, 0, 0, 'SafetyFactorCollapse_Offshore', 0, -1, 0, NULL, NULL, NULL),
(2120, 'SafetyFactorCollapse_Onshore', 1, 0, 0, NULL, 0, 0, 0, 'SafetyFactorCollapse_Onshore', 0, -1, 0, NULL, NULL, NULL),
(2121, 'SafetyFactorCollapse_Riser', 1, 0, 0, NULL, 0, 0, 0, 'SafetyFactorCollapse_Riser', 0, -1, 0, NULL, NULL, NULL),
(2122, 'SafetyFlareAndVentFactor', 1, 0, 0, NULL, 0, 0, 0, 'SafetyFlareAndVentFactor', 0, -1, 0, NULL, NULL, NULL),
(2123, 'SafetyFuelGasFactor', 1, 0, 0, NULL, 0, 0, 0, 'SafetyFuelGasFactor', 0, -1, 0, NULL, NULL, NULL),
(2124, 'SafetyInstrumentAndPlantAirFactor', 1, 0, 0, NULL, 0, 0, 0, 'SafetyInstrumentAndPlantAirFactor', 0, -1, 0, NULL, NULL, NULL),
(2125, 'SafetyOpenDrainsFactor', 1, 0, 0, NULL, 0, 0, 0, 'SafetyOpenDrainsFactor', 0, -1, 0, NULL, NULL, NULL),
(2127, 'SchduleActivityLinkTable', NULL, 0, 0, 'ScheduleLinkColumn', 0, 0, 0, 'SchduleActivityLinkTable', 0, -1, 0, NULL, NULL, NULL),
(2128, 'ScheduleActivityCostDistribution', NULL, 0, 0, 'tblScheduleActivityCostDistribution', 0, 0, 0, 'ScheduleActivityCostDistribution', 0, -1, 0, NULL, NULL, NULL),
(2129, 'ScheduleCostDistributionTypes', NULL, 0, 0, 'tblScheduleCostDistributionTypes', 0, 0, 0, 'ScheduleCostDistributionTypes', 0, -1, 0, NULL, NULL, NULL),
(2130, 'ScheduleItem', NULL, 0, 0, 'ScheduleItem', 0, 0, 0, 'ScheduleItem', 0, -1, 0, NULL, NULL, NULL),
(2131, 'SchedulingFlowsheetTable', NULL, 0, 0, 'tblRtfOnLoadCommonScheduling', 0, 0, 0, 'SchedulingFlowsheetTable', 0, -1, 0, NULL, NULL, NULL),
(2132, 'SchedulingTimeTable', NULL, 0, 0, 'tblRtfOnLoadCommonScheduling', 0, 0, 0, 'SchedulingTimeTable', 0, -1, 0, NULL, NULL, NULL),
(2136, 'Sea_Factor_USeaL', NULL, 0, 0, 'tblUtilitiesSeaWaterLiftSystem', 0, 0, 0, 'Sea_Factor_USeaL', 0, -1, 0, NULL, NULL, NULL),
(2141, 'SectioningSkidClosedDrainsFactor', 1, 0, 0, NULL, 0, 0, 0, 'SectioningSkidClosedDrainsFactor', 0, -1, 0, NULL, NULL, NULL),
(2142, 'SectioningSkidDieselStorageFactor', 1, 0, 0, NULL, 0, 0, 0, 'SectioningSkidDieselStorageFactor', 0, -1, 0, NULL, NULL, NULL),
(2143, 'SectioningSkidFlareAndVentFactor', 1, 0, 0, NULL, 0, 0, 0, 'SectioningSkidFlareAndVentFactor', 0, -1, 0, NULL, NULL, NULL),
(2144, 'SectioningSkidFuelGasFactor', 1, 0, 0, NULL, 0, 0, 0, 'SectioningSkidFuelGasFactor', 0, -1, 0, NULL, NULL, NULL),
(2145, 'SectioningSkidInstrumentAndPlantAirFactor', 1, 0, 0, NULL, 0, 0, 0, 'SectioningSkidInstrumentAndPlantAirFactor', 0, -1, 0, NULL, NULL, NULL),
(2146, 'SectioningSkidOpenDrainsFactor', 1, 0, 0, NULL, 0, 0, 0, 'SectioningSkidOpenDrainsFactor', 0, -1, 0, NULL, NULL, NULL),
(2149, 'SemiBuoyancyAidMax', NULL, 0, 0, 'SemiBuoyancyAidMax', 0, 0, 0, 'SemiBuoyancyAidMax', 0, -1, 0, NULL, NULL, NULL),
(2160, 'ShuttleTankerMaxDistance', 1, 1000, 1010, NULL, 0, 0, 0, 'ShuttleTankerMaxDistance', 0, -1, 0, NULL, NULL, NULL),
(2163, 'Skid_UCL_CoolC_UCooling', NULL, 0, 0, 'tblUtilitiesCoolingMedium', 0, 0, 0, 'Skid_UCL_CoolC_UCooling', 0, -1, 0, NULL, NULL, NULL),
(2164, 'Skid_UFS_FlareS_UFlareR', NULL, 0, 0, 'tblUtilitiesFlareSystem', 0, 0, 0, 'Skid_UFS_FlareS_UFlareR', 0, -1, 0, NULL, NULL, NULL),
(2165, 'Skid_UHM_HeatS_GasH', NULL, 0, 0, 'tblUtilitiesHeatingMedium', 0, 0, 0, 'Skid_UHM_HeatS_GasH', 0, -1, 0, NULL, NULL, NULL),
(2166, 'Skid_UPW_HydC_UdropIn', NULL, 0, 0, 'tblUtilitiesProducedWater', 0, 0, 0, 'Skid_UPW_HydC_UdropIn', 0, -1, 0, NULL, NULL, NULL),
(2167, 'Skid_USL_SeaS_ESeaR', NULL, 0, 0, 'tblUtilitiesSeaWaterLiftSystem', 0, 0, 0, 'Skid_USL_SeaS_ESeaR', 0, -1, 0, NULL, NULL, NULL),
(2178, 'SphereVesselVapourSpace', 1, 0, 0, NULL, 0, 0, 0, 'SphereVesselVapourSpace', 0, -1, 0, NULL, NULL, NULL),
(2180, 'SteelConstructionCost_BuriedArcticTundra', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstructionCost_BuriedArcticTundra', 0, -1, 0, NULL, NULL, NULL),
(2181, 'SteelConstructionCost_BuriedDesert', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstructionCost_BuriedDesert', 0, -1, 0, NULL, NULL, NULL),
(2182, 'SteelConstructionCost_BuriedGrassland', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstructionCost_BuriedGrassland', 0, -1, 0, NULL, NULL, NULL),
(2183, 'SteelConstructionCost_BuriedJungle', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstructionCost_BuriedJungle', 0, -1, 0, NULL, NULL, NULL),
(2184, 'SteelConstructionCost_BuriedMountainous', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstructionCost_BuriedMountainous', 0, -1, 0, NULL, NULL, NULL),
(2185, 'SteelConstructionCost_BuriedSwamp', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstructionCost_BuriedSwamp', 0, -1, 0, NULL, NULL, NULL),
(2186, 'SteelConstructionCost_BuriedUrban', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstructionCost_BuriedUrban', 0, -1, 0, NULL, NULL, NULL),
(2187, 'SteelConstructionCost_ElevatedArcticTundra', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstructionCost_ElevatedArcticTundra', 0, -1, 0, NULL, NULL, NULL),
(2188, 'SteelConstructionCost_ElevatedDesert', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstructionCost_ElevatedDesert', 0, -1, 0, NULL, NULL, NULL),
(2189, 'SteelConstructionCost_ElevatedGrassland', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstructionCost_ElevatedGrassland', 0, -1, 0, NULL, NULL, NULL),
(2190, 'SteelConstructionCost_ElevatedJungle', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstructionCost_ElevatedJungle', 0, -1, 0, NULL, NULL, NULL),
(2191, 'SteelConstructionCost_ElevatedMountainous', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstructionCost_ElevatedMountainous', 0, -1, 0, NULL, NULL, NULL),
(2192, 'SteelConstructionCost_ElevatedSwamp', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstructionCost_ElevatedSwamp', 0, -1, 0, NULL, NULL, NULL),
(2193, 'SteelConstructionCost_ElevatedUrban', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstructionCost_ElevatedUrban', 0, -1, 0, NULL, NULL, NULL),
(2194, 'SteelConstructionCost_SurfaceArcticTundra', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstructionCost_SurfaceArcticTundra', 0, -1, 0, NULL, NULL, NULL),
(2195, 'SteelConstructionCost_SurfaceDesert', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstructionCost_SurfaceDesert', 0, -1, 0, NULL, NULL, NULL),
(2196, 'SteelConstructionCost_SurfaceGrassland', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstructionCost_SurfaceGrassland', 0, -1, 0, NULL, NULL, NULL),
(2197, 'SteelConstructionCost_SurfaceJungle', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstructionCost_SurfaceJungle', 0, -1, 0, NULL, NULL, NULL),
(2198, 'SteelConstructionCost_SurfaceMountainous', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstructionCost_SurfaceMountainous', 0, -1, 0, NULL, NULL, NULL),
(2199, 'SteelConstructionCost_SurfaceSwamp', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstructionCost_SurfaceSwamp', 0, -1, 0, NULL, NULL, NULL),
(2200, 'SteelConstructionCost_SurfaceUrban', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstructionCost_SurfaceUrban', 0, -1, 0, NULL, NULL, NULL),
(2201, 'SteelConstruction_ConstructionFactorBuriedArcticTundra', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstruction_ConstructionFactorBuriedArcticTundra', 0, -1, 0, NULL, NULL, NULL),
(2202, 'SteelConstruction_ConstructionFactorBuriedDesert', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstruction_ConstructionFactorBuriedDesert', 0, -1, 0, NULL, NULL, NULL),
(2203, 'SteelConstruction_ConstructionFactorBuriedGrassland', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstruction_ConstructionFactorBuriedGrassland', 0, -1, 0, NULL, NULL, NULL),
(2204, 'SteelConstruction_ConstructionFactorBuriedJungle', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstruction_ConstructionFactorBuriedJungle', 0, -1, 0, NULL, NULL, NULL),
(2205, 'SteelConstruction_ConstructionFactorBuriedMountainous', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstruction_ConstructionFactorBuriedMountainous', 0, -1, 0, NULL, NULL, NULL),
(2206, 'SteelConstruction_ConstructionFactorBuriedSwamp', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstruction_ConstructionFactorBuriedSwamp', 0, -1, 0, NULL, NULL, NULL),
(2207, 'SteelConstruction_ConstructionFactorBuriedUrban', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstruction_ConstructionFactorBuriedUrban', 0, -1, 0, NULL, NULL, NULL),
(2208, 'SteelConstruction_ConstructionFactorElevatedArcticTundra', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstruction_ConstructionFactorElevatedArcticTundra', 0, -1, 0, NULL, NULL, NULL),
(2209, 'SteelConstruction_ConstructionFactorElevatedDesert', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstruction_ConstructionFactorElevatedDesert', 0, -1, 0, NULL, NULL, NULL),
(2210, 'SteelConstruction_ConstructionFactorElevatedGrassland', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstruction_ConstructionFactorElevatedGrassland', 0, -1, 0, NULL, NULL, NULL),
(2211, 'SteelConstruction_ConstructionFactorElevatedJungle', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstruction_ConstructionFactorElevatedJungle', 0, -1, 0, NULL, NULL, NULL),
(2212, 'SteelConstruction_ConstructionFactorElevatedMountainous', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstruction_ConstructionFactorElevatedMountainous', 0, -1, 0, NULL, NULL, NULL),
(2213, 'SteelConstruction_ConstructionFactorElevatedSwamp', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstruction_ConstructionFactorElevatedSwamp', 0, -1, 0, NULL, NULL, NULL),
(2214, 'SteelConstruction_ConstructionFactorElevatedUrban', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstruction_ConstructionFactorElevatedUrban', 0, -1, 0, NULL, NULL, NULL),
(2215, 'SteelConstruction_ConstructionFactorSurfaceArcticTundra', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstruction_ConstructionFactorSurfaceArcticTundra', 0, -1, 0, NULL, NULL, NULL),
(2216, 'SteelConstruction_ConstructionFactorSurfaceDesert', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstruction_ConstructionFactorSurfaceDesert', 0, -1, 0, NULL, NULL, NULL),
(2217, 'SteelConstruction_ConstructionFactorSurfaceGrassland', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstruction_ConstructionFactorSurfaceGrassland', 0, -1, 0, NULL, NULL, NULL),
(2218, 'SteelConstruction_ConstructionFactorSurfaceJungle', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstruction_ConstructionFactorSurfaceJungle', 0, -1, 0, NULL, NULL, NULL),
(2219, 'SteelConstruction_ConstructionFactorSurfaceMountainous', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstruction_ConstructionFactorSurfaceMountainous', 0, -1, 0, NULL, NULL, NULL),
(2220, 'SteelConstruction_ConstructionFactorSurfaceSwamp', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstruction_ConstructionFactorSurfaceSwamp', 0, -1, 0, NULL, NULL, NULL),
(2221, 'SteelConstruction_ConstructionFactorSurfaceUrban', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstruction_ConstructionFactorSurfaceUrban', 0, -1, 0, NULL, NULL, NULL),
(2247, 'StorageConeDepthMetres', 1, 1000, 1000, NULL, 0, 0, 0, 'StorageConeDepthMetres', 0, -1, 0, NULL, NULL, NULL),
(2248, 'StorageMaxTankHeightMetres', 1, 1000, 1000, NULL, 0, 0, 0, 'StorageMaxTankHeightMetres', 0, -1, 0, NULL, NULL, NULL),
(2249, 'StorageTankConeDepthCoefficient', 1, 0, 0, NULL, 0, 0, 0, 'StorageTankConeDepthCoefficient', 0, -1, 0, NULL, NULL, NULL),
(2250, 'StorageTime', 1, 22000, 6030, NULL, 0, 0, 0, 'StorageTime', 0, -1, 0, NULL, NULL, NULL),
(2265, 'TDMaximumOffsetThreshold', 1, 1000, 1010, NULL, 0, 0, 0, 'TDMaximumOffsetThreshold', 0, -1, 0, NULL, NULL, NULL),
(2276, 'TGD_601010_Pump', NULL, 0, 0, 'TGD_601010_Pump', 0, 0, 0, 'TGD_601010_Pump', 0, -1, 0, NULL, NULL, NULL),
(2277, 'TGD_601011_Power', 1, 0, 0, NULL, 0, 0, 0, 'TGD_601011_Power', 0, -1, 0, NULL, NULL, NULL),
(2278, 'TGD_601012_Weight', 1, 0, 0, NULL, 0, 0, 0, 'TGD_601012_Weight', 0, -1, 0, NULL, NULL, NULL),
(2279, 'TGD_601013_Area', 1, 0, 0, NULL, 0, 0, 0, 'TGD_601013_Area', 0, -1, 0, NULL, NULL, NULL),
(2303, 'TabElectroCoalescers', NULL, 0, 0, 'TabElectroCoalescers', 0, 0, 0, 'TabElectroCoalescers', 0, -1, 0, NULL, NULL, NULL),
(2304, 'TabHeaterTreaters', NULL, 0, 0, 'TabHeaterTreaters', 0, 0, 0, 'TabHeaterTreaters', 0, -1, 0, NULL, NULL, NULL),
(2305, 'TabPRChemicalInjection_OilStorageChemicalGroup', 1, 0, 0, NULL, 0, 0, 0, 'TabPRChemicalInjection_OilStorageChemicalGroup', 0, -1, 0, NULL, NULL, NULL),
(2306, 'TabPRChemicalInjection_OtherStorageChemicalGroup', 1, 0, 0, NULL, 0, 0, 0, 'TabPRChemicalInjection_OtherStorageChemicalGroup', 0, -1, 0, NULL, NULL, NULL),
(2307, 'TabPRChemicalInjection_WaterStorageChemicalGroup', 1, 0, 0, NULL, 0, 0, 0, 'TabPRChemicalInjection_WaterStorageChemicalGroup', 0, -1, 0, NULL, NULL, NULL),
(2308, 'TabPRChemicalInjection_WellpadsStorageChemicalGroup', 1, 0, 0, NULL, 0, 0, 0, 'TabPRChemicalInjection_WellpadsStorageChemicalGroup', 0, -1, 0, NULL, NULL, NULL),
(2309, 'TabPRUtilities_AirWeightFactor', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_AirWeightFactor', 0, -1, 0, NULL, NULL, NULL),
(2310, 'TabPRUtilities_ClosedDrain_DisposalWaterDispWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ClosedDrain_DisposalWaterDispWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2311, 'TabPRUtilities_ClosedDrain_ExportPumpGasWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ClosedDrain_ExportPumpGasWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2312, 'TabPRUtilities_ClosedDrain_ExportPumpLPGWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ClosedDrain_ExportPumpLPGWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2313, 'TabPRUtilities_ClosedDrain_ExportPumpsNGLWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ClosedDrain_ExportPumpsNGLWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2314, 'TabPRUtilities_ClosedDrain_ExportPumpsOilWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ClosedDrain_ExportPumpsOilWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2315, 'TabPRUtilities_ClosedDrain_FlowlineManifoldsWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ClosedDrain_FlowlineManifoldsWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2316, 'TabPRUtilities_ClosedDrain_GasCompWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ClosedDrain_GasCompWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2317, 'TabPRUtilities_ClosedDrain_GasProcAmineWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ClosedDrain_GasProcAmineWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2318, 'TabPRUtilities_ClosedDrain_GasProcCoolWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ClosedDrain_GasProcCoolWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2319, 'TabPRUtilities_ClosedDrain_GasProcDehyWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ClosedDrain_GasProcDehyWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2320, 'TabPRUtilities_ClosedDrain_GasProcGlyDehyWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ClosedDrain_GasProcGlyDehyWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2321, 'TabPRUtilities_ClosedDrain_GasProcHgWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ClosedDrain_GasProcHgWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2322, 'TabPRUtilities_ClosedDrain_GasProcLPSepWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ClosedDrain_GasProcLPSepWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2323, 'TabPRUtilities_ClosedDrain_GasProcLTSWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ClosedDrain_GasProcLTSWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2324, 'TabPRUtilities_ClosedDrain_GasProcMoleWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ClosedDrain_GasProcMoleWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2325, 'TabPRUtilities_ClosedDrain_GasProcNGLWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ClosedDrain_GasProcNGLWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2326, 'TabPRUtilities_ClosedDrain_GasProcReFridgeWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ClosedDrain_GasProcReFridgeWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2327, 'TabPRUtilities_ClosedDrain_GasProcSDrainWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ClosedDrain_GasProcSDrainWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2328, 'TabPRUtilities_ClosedDrain_GasProcSepWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ClosedDrain_GasProcSepWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2329, 'TabPRUtilities_ClosedDrain_GasProcSulphurPlantWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ClosedDrain_GasProcSulphurPlantWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2330, 'TabPRUtilities_ClosedDrain_GasProcTGTreaterWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ClosedDrain_GasProcTGTreaterWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2331, 'TabPRUtilities_ClosedDrain_GasProcZincWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ClosedDrain_GasProcZincWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2332, 'TabPRUtilities_ClosedDrain_LiquidExportWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ClosedDrain_LiquidExportWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2333, 'TabPRUtilities_ClosedDrain_LiquidStorageAboveGroundWeight_te_per_m3', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ClosedDrain_LiquidStorageAboveGroundWeight_te_per_m3', 0, -1, 0, NULL, NULL, NULL),
(2334, 'TabPRUtilities_ClosedDrain_OilProcCoolingWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ClosedDrain_OilProcCoolingWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2335, 'TabPRUtilities_ClosedDrain_OilProcDeHDesaltWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ClosedDrain_OilProcDeHDesaltWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2336, 'TabPRUtilities_ClosedDrain_OilProcDeHRegVesselWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ClosedDrain_OilProcDeHRegVesselWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2337, 'TabPRUtilities_ClosedDrain_OilProcDesaltTankWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ClosedDrain_OilProcDesaltTankWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2338, 'TabPRUtilities_ClosedDrain_OilProcDesaltWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ClosedDrain_OilProcDesaltWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2339, 'TabPRUtilities_ClosedDrain_OilProcHeatNodeWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ClosedDrain_OilProcHeatNodeWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2340, 'TabPRUtilities_ClosedDrain_OilProcSepWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ClosedDrain_OilProcSepWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2341, 'TabPRUtilities_ClosedDrain_PowerGenWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ClosedDrain_PowerGenWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2342, 'TabPRUtilities_ClosedDrain_SteamProductionWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ClosedDrain_SteamProductionWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2343, 'TabPRUtilities_CoolingMedium_kw_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_CoolingMedium_kw_per_te', 0, -1, 0, NULL, NULL, NULL),
(2344, 'TabPRUtilities_DieselFuelStorage_Firefighting_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_DieselFuelStorage_Firefighting_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2345, 'TabPRUtilities_DieselFuelStorage_PowerGen_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_DieselFuelStorage_PowerGen_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2347, 'TabPRUtilities_FirefightingWt', NULL, 0, 0, 'TabPRSafety', 0, 0, 0, 'TabPRUtilities_FirefightingWt', 0, -1, 0, NULL, NULL, NULL),
(2348, 'TabPRUtilities_Fudge_MW', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_Fudge_MW', 0, -1, 0, NULL, NULL, NULL),
(2349, 'TabPRUtilities_FuelGas_GasCompWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_FuelGas_GasCompWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2350, 'TabPRUtilities_FuelGas_GasProcAmineTreatWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_FuelGas_GasProcAmineTreatWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2351, 'TabPRUtilities_FuelGas_GasProcGlyDehyWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_FuelGas_GasProcGlyDehyWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2352, 'TabPRUtilities_FuelGas_GasProcMolSieveWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_FuelGas_GasProcMolSieveWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2353, 'TabPRUtilities_FuelGas_OilProcDehRegVesselWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_FuelGas_OilProcDehRegVesselWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2354, 'TabPRUtilities_FuelGas_OilProcHeatNodeWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_FuelGas_OilProcHeatNodeWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2355, 'TabPRUtilities_FuelGas_OilProcSepWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_FuelGas_OilProcSepWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2356, 'TabPRUtilities_FuelGas_PowerGenWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_FuelGas_PowerGenWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2357, 'TabPRUtilities_FuelGas_SteamGenerationWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_FuelGas_SteamGenerationWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2358, 'TabPRUtilities_FuelGas_SteamOilWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_FuelGas_SteamOilWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2359, 'TabPRUtilities_FuelGas_WaterInjWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_FuelGas_WaterInjWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2360, 'TabPRUtilities_HeatingDuty_MW_ScaleFactor', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_HeatingDuty_MW_ScaleFactor', 0, -1, 0, NULL, NULL, NULL),
(2361, 'TabPRUtilities_HeatingMedium_kw_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_HeatingMedium_kw_per_te', 0, -1, 0, NULL, NULL, NULL),
(2362, 'TabPRUtilities_InertGasWeightFactor', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_InertGasWeightFactor', 0, -1, 0, NULL, NULL, NULL),
(2363, 'TabPRUtilities_PlantSteamWeightFactor', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_PlantSteamWeightFactor', 0, -1, 0, NULL, NULL, NULL),
(2364, 'TabPRUtilities_PlantWaterWeightFactor', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_PlantWaterWeightFactor', 0, -1, 0, NULL, NULL, NULL),
(2365, 'TabPRUtilities_ReliefFlare_CO2Weight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ReliefFlare_CO2Weight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2366, 'TabPRUtilities_ReliefFlare_DisposalWaterDispWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ReliefFlare_DisposalWaterDispWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2367, 'TabPRUtilities_ReliefFlare_ExportPumpGasWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ReliefFlare_ExportPumpGasWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2368, 'TabPRUtilities_ReliefFlare_FlowlineManifoldsWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ReliefFlare_FlowlineManifoldsWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2369, 'TabPRUtilities_ReliefFlare_GasCompWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ReliefFlare_GasCompWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2370, 'TabPRUtilities_ReliefFlare_GasMeteringWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ReliefFlare_GasMeteringWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2371, 'TabPRUtilities_ReliefFlare_GasPipelinePumpsWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ReliefFlare_GasPipelinePumpsWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2372, 'TabPRUtilities_ReliefFlare_GasProcAmineTreatWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ReliefFlare_GasProcAmineTreatWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2373, 'TabPRUtilities_ReliefFlare_GasProcCoolingWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ReliefFlare_GasProcCoolingWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2374, 'TabPRUtilities_ReliefFlare_GasProcDehyWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ReliefFlare_GasProcDehyWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2375, 'TabPRUtilities_ReliefFlare_GasProcGlyDehyWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ReliefFlare_GasProcGlyDehyWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2376, 'TabPRUtilities_ReliefFlare_GasProcLPSepWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ReliefFlare_GasProcLPSepWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2377, 'TabPRUtilities_ReliefFlare_GasProcLTSWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ReliefFlare_GasProcLTSWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2378, 'TabPRUtilities_ReliefFlare_GasProcMolSieveWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ReliefFlare_GasProcMolSieveWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2379, 'TabPRUtilities_ReliefFlare_GasProcNGLWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ReliefFlare_GasProcNGLWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2380, 'TabPRUtilities_ReliefFlare_GasProcRefrigeWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ReliefFlare_GasProcRefrigeWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2381, 'TabPRUtilities_ReliefFlare_GasProcS_RemovalWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ReliefFlare_GasProcS_RemovalWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2382, 'TabPRUtilities_ReliefFlare_GasProcSepWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ReliefFlare_GasProcSepWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2383, 'TabPRUtilities_ReliefFlare_GasProcTGTreaterWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ReliefFlare_GasProcTGTreaterWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2384, 'TabPRUtilities_ReliefFlare_GasProcTurbExpWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ReliefFlare_GasProcTurbExpWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2385, 'TabPRUtilities_ReliefFlare_LiquidExportWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ReliefFlare_LiquidExportWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2386, 'TabPRUtilities_ReliefFlare_LiquidStorageAbovegroundWeight_te_per_m3', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ReliefFlare_LiquidStorageAbovegroundWeight_te_per_m3', 0, -1, 0, NULL, NULL, NULL),
(2387, 'TabPRUtilities_ReliefFlare_N2ProdWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ReliefFlare_N2ProdWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2388, 'TabPRUtilities_ReliefFlare_NGLPipelineWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ReliefFlare_NGLPipelineWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2389, 'TabPRUtilities_ReliefFlare_OilPipelineWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ReliefFlare_OilPipelineWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2390, 'TabPRUtilities_ReliefFlare_OilProcCoolingWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ReliefFlare_OilProcCoolingWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2391, 'TabPRUtilities_ReliefFlare_OilProcDeHydRegVesselWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ReliefFlare_OilProcDeHydRegVesselWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2392, 'TabPRUtilities_ReliefFlare_OilProcDehDesaltWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ReliefFlare_OilProcDehDesaltWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2393, 'TabPRUtilities_ReliefFlare_OilProcDesaltTankWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ReliefFlare_OilProcDesaltTankWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2394, 'TabPRUtilities_ReliefFlare_OilProcDesaltWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ReliefFlare_OilProcDesaltWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2395, 'TabPRUtilities_ReliefFlare_OilProcHeatNodeWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ReliefFlare_OilProcHeatNodeWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2396, 'TabPRUtilities_ReliefFlare_OilProcSepWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ReliefFlare_OilProcSepWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2397, 'TabPRUtilities_ReliefFlare_PowerGenWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ReliefFlare_PowerGenWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2398, 'TabPRUtilities_ReliefFlare_SteamProductionWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ReliefFlare_SteamProductionWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2399, 'TabPRUtilities_ReliefFlare_ZincTreatWeight_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_ReliefFlare_ZincTreatWeight_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2400, 'TabPRUtilities_StepAdder_MW', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_StepAdder_MW', 0, -1, 0, NULL, NULL, NULL),
(2401, 'TabPRUtilities_WeightFactorForFacilityDuty_te_per_MW', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_WeightFactorForFacilityDuty_te_per_MW', 0, -1, 0, NULL, NULL, NULL),
(2402, 'TabPRUtilities_WeightFactorForGasCompressionPower_te_per_MW', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_WeightFactorForGasCompressionPower_te_per_MW', 0, -1, 0, NULL, NULL, NULL),
(2403, 'TabPRUtilities_WeightFactorForPumpPower_te_per_MW', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_WeightFactorForPumpPower_te_per_MW', 0, -1, 0, NULL, NULL, NULL),
(2404, 'TabPRUtilities_WeightFactorGasProcessingAmine_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_WeightFactorGasProcessingAmine_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2405, 'TabPRUtilities_WeightFactorGasProcessingMoleculeSeive_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_WeightFactorGasProcessingMoleculeSeive_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2406, 'TabPRUtilities_WeightFactorGasProcessingSulphur_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_WeightFactorGasProcessingSulphur_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2407, 'TabPRUtilities_WeightFactorGasProcessingTailGas_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_WeightFactorGasProcessingTailGas_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2408, 'TabTFOperElectricPumpPowerAndWeight_2230', NULL, 0, 0, 'tblPumpPowerWeight', 0, 0, 0, 'TabTFOperElectricPumpPowerAndWeight_2230', 0, -1, 0, NULL, NULL, NULL),
(2409, 'TabTFOperGasolineExportDeliveryPressure_616910', 1, 18000, 9060, NULL, 0, 0, 0, 'TabTFOperGasolineExportDeliveryPressure_616910', 0, -1, 0, NULL, NULL, NULL),
(2410, 'TabTFOperLoadingArmPressureDrop_616820', 1, 18000, 9060, NULL, 0, 0, 0, 'TabTFOperLoadingArmPressureDrop_616820', 0, -1, 0, NULL, NULL, NULL),
(2411, 'TabTFOperMeteringStationDifferentialPressure_616840', 1, 18000, 9060, NULL, 0, 0, 0, 'TabTFOperMeteringStationDifferentialPressure_616840', 0, -1, 0, NULL, NULL, NULL),
(2412, 'TabTFOperOilExportDeliveryPressure_616880', 1, 18000, 9060, NULL, 0, 0, 0, 'TabTFOperOilExportDeliveryPressure_616880', 0, -1, 0, NULL, NULL, NULL),
(2413, 'TabTFOperProductExportMeteringWeight_601040', NULL, 0, 0, 'TabTFMetering', 0, 0, 0, 'TabTFOperProductExportMeteringWeight_601040', 0, -1, 0, NULL, NULL, NULL),
(2414, 'TabTFOperProductLoadingCapacityPerArm_616990', 1, 35000, 17030, NULL, 0, 0, 0, 'TabTFOperProductLoadingCapacityPerArm_616990', 0, -1, 0, NULL, NULL, NULL),
(2415, 'TabTFOperProductLoadingCapacityPerArm_617010', 1, 35000, 17030, NULL, 0, 0, 0, 'TabTFOperProductLoadingCapacityPerArm_617010', 0, -1, 0, NULL, NULL, NULL),
(2416, 'TabTFOperProductLoadingCapacityPerArm_617030', 1, 35000, 17030, NULL, 0, 0, 0, 'TabTFOperProductLoadingCapacityPerArm_617030', 0, -1, 0, NULL, NULL, NULL),
(2417, 'TabTFOperPumpData_601010', NULL, 0, 0, 'TabTFPumpPowerMotor', 0, 0, 0, 'TabTFOperPumpData_601010', 0, -1, 0, NULL, NULL, NULL),
(2418, 'TabTFOperPumpDriverEstimates_2260', NULL, 0, 0, 'tblPumpElectricDriverPowerWeight', 0, 0, 0, 'TabTFOperPumpDriverEstimates_2260', 0, -1, 0, NULL, NULL, NULL),
(2419, 'TabTFOperPumpEfficiency_616850', 1, 0, 0, NULL, 0, 0, 0, 'TabTFOperPumpEfficiency_616850', 0, -1, 0, NULL, NULL, NULL),
(2420, 'TabTanksDiamTreatArea', NULL, 0, 0, 'TabTanksDiamTreatArea', 0, 0, 0, 'TabTanksDiamTreatArea', 0, -1, 0, NULL, NULL, NULL),
(2421, 'TabTanksResidenceTimes', NULL, 0, 0, 'TabTanksResidenceTimes', 0, 0, 0, 'TabTanksResidenceTimes', 0, -1, 0, NULL, NULL, NULL),
(2422, 'TechGlobalTabCompressors', NULL, 0, 0, 'TabCompressors', 0, 0, 0, 'TechGlobalTabCompressors', 0, -1, 0, NULL, NULL, NULL),
(2423, 'TechGlobalTabGasPropsElectricCompressorCentrifugal', NULL, 0, 0, 'TabElectricComp', 0, 0, 0, 'TechGlobalTabGasPropsElectricCompressorCentrifugal', 0, -1, 0, NULL, NULL, NULL),
(2424, 'TechGlobalTabGasPropsElectricCompressorReciprocating', NULL, 0, 0, 'TabElectricComp', 0, 0, 0, 'TechGlobalTabGasPropsElectricCompressorReciprocating', 0, -1, 0, NULL, NULL, NULL),
(2479, 'UsageFactor_GasPipeline_Offshore', 1, 0, 0, NULL, 0, 0, 0, 'UsageFactor_GasPipeline_Offshore', 0, -1, 0, NULL, NULL, NULL),
(2480, 'UsageFactor_GasPipeline_Onshore', 1, 0, 0, NULL, 0, 0, 0, 'UsageFactor_GasPipeline_Onshore', 0, -1, 0, NULL, NULL, NULL),
(2481, 'UsageFactor_GasPipeline_Riser', 1, 0, 0, NULL, 0, 0, 0, 'UsageFactor_GasPipeline_Riser', 0, -1, 0, NULL, NULL, NULL),
(2482, 'UsageFactor_LiquidPipeline_Offshore', 1, 0, 0, NULL, 0, 0, 0, 'UsageFactor_LiquidPipeline_Offshore', 0, -1, 0, NULL, NULL, NULL),
(2483, 'UsageFactor_LiquidPipeline_Onshore', 1, 0, 0, NULL, 0, 0, 0, 'UsageFactor_LiquidPipeline_Onshore', 0, -1, 0, NULL, NULL, NULL),
(2484, 'UsageFactor_LiquidPipeline_Riser', 1, 0, 0, NULL, 0, 0, 0, 'UsageFactor_LiquidPipeline_Riser', 0, -1, 0, NULL, NULL, NULL),
(2485, 'UserDefinedSchedule_SchedulingStepDataTable', NULL, 0, 0, 'Colum', 0, 0, 0, 'UserDefinedSchedule_SchedulingStepDataTable', 0, -1, 0, NULL, NULL, NULL),
(2486, 'UserDefinedSchedule_Table', NULL, 0, 0, 'UserDefinedSchedule_Table', 0, 0, 0, 'UserDefinedSchedule_Table', 0, -1, 0, NULL, NULL, NULL),
(2487, 'UtilCool_MethDesign_UCooling_UCS', 1, 0, 0, NULL, 0, 0, 0, 'UtilCool_MethDesign_UCooling_UCS', 0, -1, 0, NULL, NULL, NULL),
(2488, 'UtilCool_SparF_UCooling_UCS', 1, 0, 0, NULL, 0, 0, 0, 'UtilCool_SparF_UCooling_UCS', 0, -1, 0, NULL, NULL, NULL),
(2493, 'VapourisationExportLNGFootprintConversionRatio', 1, 95000, 63010, NULL, 0, 0, 0, 'VapourisationExportLNGFootprintConversionRatio', 0, -1, 0, NULL, NULL, NULL),
(2495, 'ViscosityOfLNG', 1, 55000, 35020, NULL, 0, 0, 0, 'ViscosityOfLNG', 0, -1, 0, NULL, NULL, NULL),
(2507, 'WIfileFilterArea_A0', 1, 0, 0, NULL, 0, 0, 0, 'WIfileFilterArea_A0', 0, -1, 0, NULL, NULL, NULL),
(2508, 'WIfileFilterArea_A1', 1, 0, 0, NULL, 0, 0, 0, 'WIfileFilterArea_A1', 0, -1, 0, NULL, NULL, NULL),
(2509, 'WIvacuumDeaeratorArea_D0', 1, 0, 0, NULL, 0, 0, 0, 'WIvacuumDeaeratorArea_D0', 0, -1, 0, NULL, NULL, NULL),
(2510, 'WasteHeatRecovery_Onshore_HeatRecCost_GE8MW', 1, 0, 0, NULL, 0, 0, 0, 'WasteHeatRecovery_Onshore_HeatRecCost_GE8MW', 0, -1, 0, NULL, NULL, NULL),
(2511, 'WasteHeatRecovery_Onshore_HeatRecCost_LT8MW', 1, 0, 0, NULL, 0, 0, 0, 'WasteHeatRecovery_Onshore_HeatRecCost_LT8MW', 0, -1, 0, NULL, NULL, NULL),
(2514, 'WaterInjectionCapacityFactor', 1, 0, 0, NULL, 0, 0, 0, 'WaterInjectionCapacityFactor', 0, -1, 0, NULL, NULL, NULL),
(2539, '_ELLETT_PUMPS_REFLUX', NULL, 0, 0, '_ELLETT_PUMPS_REFLUX', 0, 0, 0, '_ELLETT_PUMPS_REFLUX', 0, -1, 0, NULL, NULL, NULL),
(2540, '_ELLETT_PUMPS_REFLUX_AREAM2', 1, 0, 0, NULL, 0, 0, 0, '_ELLETT_PUMPS_REFLUX_AREAM2', 0, -1, 0, NULL, NULL, NULL),
(2541, '_ELLETT_PUMPS_REFLUX_POWERKW', 1, 0, 0, NULL, 0, 0, 0, '_ELLETT_PUMPS_REFLUX_POWERKW', 0, -1, 0, NULL, NULL, NULL),
(2542, '_ELLETT_PUMPS_REFLUX_WEIGHTTE', 1, 0, 0, NULL, 0, 0, 0, '_ELLETT_PUMPS_REFLUX_WEIGHTTE', 0, -1, 0, NULL, NULL, NULL),
(2601, 'mpPumpPressure', 1, 18000, 9060, NULL, 0, 0, 0, 'mpPumpPressure', 0, -1, 0, NULL, NULL, NULL),
(2603, 'tblGDSSSchdActLinkTypeAAF50', NULL, 0, 0, 'tblGDSSSchdActLinkTypeAAF50', 0, 0, 0, 'tblGDSSSchdActLinkTypeAAF50', 0, -1, 0, NULL, NULL, NULL),
(2606, 'tblPROilTransferPump', NULL, 0, 0, 'TabPROilTransferPumping', 0, 0, 0, 'tblPROilTransferPump', 0, -1, 0, NULL, NULL, NULL),
(2607, 'tblPumpElectDrive', NULL, 0, 0, 'tblPumpElectricDriverPowerWeight', 0, 0, 0, 'tblPumpElectDrive', 0, -1, 0, NULL, NULL, NULL),
(2608, 'tblPumpPower', NULL, 0, 0, 'tblPumpPowerWeight', 0, 0, 0, 'tblPumpPower', 0, -1, 0, NULL, NULL, NULL),
(2609, 'tblRtfOnMassBLC', NULL, 0, 0, 'tblRtfOnMassBLC', 0, 0, 0, 'tblRtfOnMassBLC', 0, -1, 0, NULL, NULL, NULL),
(2610, 'tblRtfOnMassCCS', NULL, 0, 0, 'tblRtfOnMassCCS', 0, 0, 0, 'tblRtfOnMassCCS', 0, -1, 0, NULL, NULL, NULL),
(2611, 'tblRtfOnMassDCS', NULL, 0, 0, 'tblRtfOnMassDCS', 0, 0, 0, 'tblRtfOnMassDCS', 0, -1, 0, NULL, NULL, NULL),
(2612, 'tblSSScheduleFixedAAF50', NULL, 0, 0, 'tblSSScheduleTXFixed', 0, 0, 0, 'tblSSScheduleFixedAAF50', 0, -1, 0, NULL, NULL, NULL),
(2613, 'tblSSScheduleFloatAAF50', NULL, 0, 0, 'tblSSScheduleTXFixed', 0, 0, 0, 'tblSSScheduleFloatAAF50', 0, -1, 0, NULL, NULL, NULL),
(2617, 'tblTXScheduleCExtra', NULL, 0, 0, 'tblTXScheduleCExtra', 0, 0, 0, 'tblTXScheduleCExtra', 0, -1, 0, NULL, NULL, NULL),
(2618, 'tblTXScheduleFixedInt', NULL, 0, 0, 'tblTXScheduleFixedInt', 0, 0, 0, 'tblTXScheduleFixedInt', 0, -1, 0, NULL, NULL, NULL),
(2619, 'tblTXScheduleFixedMod', NULL, 0, 0, 'tblTXScheduleFixedMod', 0, 0, 0, 'tblTXScheduleFixedMod', 0, -1, 0, NULL, NULL, NULL),
(2620, 'tblTXScheduleFloater', NULL, 0, 0, 'tblTXScheduleFloater', 0, 0, 0, 'tblTXScheduleFloater', 0, -1, 0, NULL, NULL, NULL),
(2621, 'tblUtilities_to_TabProjSite_when_CoolingMedium', NULL, 0, 0, 'tblUtilitiesCoolingMedium', 0, 0, 0, 'tblUtilities_to_TabProjSite_when_CoolingMedium', 0, -1, 0, NULL, NULL, NULL),
(2622, 'tblUtilities_to_TabProjeSite_when_HeatingMedium', NULL, 0, 0, 'tblUtilitiesHeatingMedium', 0, 0, 0, 'tblUtilities_to_TabProjeSite_when_HeatingMedium', 0, -1, 0, NULL, NULL, NULL),
(2623, 'tblWI_FineFilterWeights', NULL, 0, 0, 'tblWIFineFilterWeights', 0, 0, 0, 'tblWI_FineFilterWeights', 0, -1, 0, NULL, NULL, NULL),
(2624, 'tblWI_VacuumDeaeratorWeights', NULL, 0, 0, 'tblWIVacuumDeaeratorWeights', 0, 0, 0, 'tblWI_VacuumDeaeratorWeights', 0, -1, 0, NULL, NULL, NULL),
(2625, 'tur_PreferElectricDriverAbove2MW', 1, 15000, 7020, NULL, 0, 0, 0, 'tur_PreferElectricDriverAbove2MW', 0, -1, 0, NULL, NULL, NULL),
(2626, 'vNLGConversionExponent', 1, 0, 0, NULL, 0, 0, 0, 'vNLGConversionExponent', 0, -1, 0, NULL, NULL, NULL),
(2627, 'vNLGConversionFactor', 1, 0, 0, NULL, 0, 0, 0, 'vNLGConversionFactor', 0, -1, 0, NULL, NULL, NULL),
(2631, 'Pipeline_exit_press', 1, 18000, 9060, NULL, 0, 0, 0, 'Pipeline_exit_press', 0, -1, 0, NULL, NULL, NULL),
(2638, 'InfrastructureConstructionCampSinglePhase', 0, 0, 0, NULL, 0, 0, 0, 'InfrastructureConstructionCampSinglePhase', 0, -1, 0, NULL, NULL, NULL),
(2639, 'InfrastructureConstructionCampDuration', NULL, 0, 0, 'tblIFConstructionCampSize', 0, 0, 0, 'InfrastructureConstructionCampDuration', 0, -1, 0, NULL, NULL, NULL),
(2640, 'HousingSelected', 0, 0, 0, NULL, 0, 0, 0, 'HousingSelected', 0, -1, 0, NULL, NULL, NULL),
(2642, 'DrillingRigDepthLimit', 1, 0, 0, NULL, 0, 0, 0, 'DrillingRigDepthLimit', 0, -1, 0, NULL, NULL, NULL),
(100547, 'TabOSOnshore.Capital_Equipment_Report.E_Multi_phase_meter_is_selected', 1, 0, 0, NULL, 0, 0, 0, 'TabOSOnshore.Capital_Equipment_Report.E_Multi_phase_meter_is_selected', 0, -1, 0, NULL, NULL, NULL),
(100741, 'tblWE.Test_Facilities_Oil', NULL, 0, 0, 'tblWE', 0, 0, 0, 'tblWE.Test_Facilities_Oil', 0, -1, 0, NULL, NULL, NULL),
(100743, 'tblWE.Test_Facilities_gas_Factor', NULL, 0, 0, 'TabWETestFacilitiesGasFactor', 0, 0, 0, 'tblWE.Test_Facilities_gas_Factor', 0, -1, 0, NULL, NULL, NULL),
(100744, 'tblWE.Test_Facilities_gas', NULL, 0, 0, 'TabWETestFacilitiesGasWeight', 0, 0, 0, 'tblWE.Test_Facilities_gas', 0, -1, 0, NULL, NULL, NULL),
(100745, 'tblWE.Test_Facilities_Oil_Area', NULL, 0, 0, 'TabWETestFacilitiesOilArea', 0, 0, 0, 'tblWE.Test_Facilities_Oil_Area', 0, -1, 0, NULL, NULL, NULL),
(100797, 'TabGEGlobal.Operating_Constants.E_Min_Wells_for_Test_Separation', 1, 0, 0, NULL, 0, 0, 0, 'TabGEGlobal.Operating_Constants.E_Min_Wells_for_Test_Separation', 0, -1, 0, NULL, NULL, NULL),
(100798, 'TabGEGlobal.Oil_Manifold_Sizing.E_Flowrate', NULL, 0, 0, 'TabWEManifoldLiquidWeight', 0, 0, 0, 'TabGEGlobal.Oil_Manifold_Sizing.E_Flowrate', 0, -1, 0, NULL, NULL, NULL),
(100799, 'TabGEGlobal.Gas_Manifold_Sizing.E_Flowrate', NULL, 0, 0, 'TabWEManifoldGasWeight', 0, 0, 0, 'TabGEGlobal.Gas_Manifold_Sizing.E_Flowrate', 0, -1, 0, NULL, NULL, NULL),
(100800, 'TabGEGlobal.Oil_Flowrate_Constants.E_Test_Separator_Sizing_ratio', 1, 0, 0, NULL, 0, 0, 0, 'TabGEGlobal.Oil_Flowrate_Constants.E_Test_Separator_Sizing_ratio', 0, -1, 0, NULL, NULL, NULL),
(100801, 'TabGEGlobal.Power_Constants.E_Power_requirement_if_not_pumped', 1, 15000, 7010, NULL, 0, 0, 0, 'TabGEGlobal.Power_Constants.E_Power_requirement_if_not_pumped', 0, -1, 0, NULL, NULL, NULL),
(100802, 'TabGEGlobal.Wellpad_Power_Distribution.E_Power_requirements', NULL, 0, 0, 'TabWEPowerDistribution', 0, 0, 0, 'TabGEGlobal.Wellpad_Power_Distribution.E_Power_requirements', 0, -1, 0, NULL, NULL, NULL),
(100818, 'tblSEScheduleLinks.TableNumber', NULL, 0, 0, 'tblSEScheduleLinks', 0, 0, 0, 'tblSEScheduleLinks.TableNumber', 0, -1, 0, NULL, NULL, NULL),
(100826, 'tblPL_Global.VehicularPercentOfFoundation', 1, 0, 0, NULL, 0, 0, 0, 'tblPL_Global.VehicularPercentOfFoundation', 0, -1, 0, NULL, NULL, NULL),
(100827, 'tblPL_Global.VehicularFixedAreaM2', 1, 6000, 2000, NULL, 0, 0, 0, 'tblPL_Global.VehicularFixedAreaM2', 0, -1, 0, NULL, NULL, NULL),
(100828, 'tblPL_Global.BuildingsPercentOfFoundation', 1, 0, 0, NULL, 0, 0, 0, 'tblPL_Global.BuildingsPercentOfFoundation', 0, -1, 0, NULL, NULL, NULL),
(100829, 'tblPL_Global.BuildingsFixedAreaM2', 1, 6000, 2000, NULL, 0, 0, 0, 'tblPL_Global.BuildingsFixedAreaM2', 0, -1, 0, NULL, NULL, NULL),
(100830, 'tblPL_Global.PlotPercentOfFoundation', 1, 0, 0, NULL, 0, 0, 0, 'tblPL_Global.PlotPercentOfFoundation', 0, -1, 0, NULL, NULL, NULL),
(100831, 'tblPL_Global.PlotFixedAreaM2', 1, 6000, 2000, NULL, 0, 0, 0, 'tblPL_Global.PlotFixedAreaM2', 0, -1, 0, NULL, NULL, NULL),
(100893, 'TabGengInput.UseBasicControlMethod', 0, 0, 0, NULL, 0, 0, 0, 'TabGengInput.UseBasicControlMethod', 0, -1, 0, NULL, NULL, NULL),
(100894, 'TabGengInput.UseConventionalControlMethod', 0, 0, 0, NULL, 0, 0, 0, 'TabGengInput.UseConventionalControlMethod', 0, -1, 0, NULL, NULL, NULL),
(100895, 'TabGengInput.UseSatelliteCommunication', 0, 0, 0, NULL, 0, 0, 0, 'TabGengInput.UseSatelliteCommunication', 0, -1, 0, NULL, NULL, NULL),
(100896, 'TabGengInput.UseMicrowaveCommunication', 0, 0, 0, NULL, 0, 0, 0, 'TabGengInput.UseMicrowaveCommunication', 0, -1, 0, NULL, NULL, NULL),
(100987, 'tblGlobalTechnical.TrueNorth_EmergencyPower_AdjustmentFactor', 1, 0, 0, NULL, 0, 0, 0, 'tblGlobalTechnical.TrueNorth_EmergencyPower_AdjustmentFactor', 0, -1, 0, NULL, NULL, NULL),
(100994, 'TabOSWellpadEquipment.Equipment_Parameters.E_Prod_inlet_diameter', NULL, 0, 0, 'tblWEPigLaunch', 0, 0, 0, 'TabOSWellpadEquipment.Equipment_Parameters.E_Prod_inlet_diameter', 0, -1, 0, NULL, NULL, NULL),
(101004, 'TechDb.hp_oil', 1, 18000, 9060, NULL, 0, 0, 0, 'TechDb.hp_oil', 0, -1, 0, NULL, NULL, NULL),
(101005, 'TechDb.hp_gas', 1, 18000, 9060, NULL, 0, 0, 0, 'TechDb.hp_gas', 0, -1, 0, NULL, NULL, NULL),
(101011, 'TechnicalGlobalGlobalGlobalNumberValues.OilDesignPressureBarg', 1, 19000, 10010, NULL, 0, 0, 0, 'TechnicalGlobalGlobalGlobalNumberValues.OilDesignPressureBarg', 0, -1, 0, NULL, NULL, NULL),
(101012, 'TechnicalGlobalGlobalGlobalNumberValues.GasDesignPressureBarg', 1, 19000, 10010, NULL, 0, 0, 0, 'TechnicalGlobalGlobalGlobalNumberValues.GasDesignPressureBarg', 0, -1, 0, NULL, NULL, NULL),
(101013, 'TechnicalOnshoreGlobalOilProcessingNumberValues.WaterInletTempC', 1, 17000, 8010, NULL, 0, 0, 0, 'TechnicalOnshoreGlobalOilProcessingNumberValues.WaterInletTempC', 0, -1, 0, NULL, NULL, NULL),
(101018, 'QuestorCostData.Cost.D_Microturbines_offshore_Power_generation_power', 1, 0, 0, NULL, 0, 0, 0, 'QuestorCostData.Cost.D_Microturbines_offshore_Power_generation_power', 0, -1, 0, NULL, NULL, NULL),
(101020, 'QuestorCostData.Cost.D_Power_generation_rate_per_k_power', 1, 0, 0, NULL, 0, 0, 0, 'QuestorCostData.Cost.D_Power_generation_rate_per_k_power', 0, -1, 0, NULL, NULL, NULL),
(101022, 'QuestorCostData.Cost.B_Gas_engine_generators_offshore_Power_generation_power', 1, 0, 0, NULL, 0, 0, 0, 'QuestorCostData.Cost.B_Gas_engine_generators_offshore_Power_generation_power', 0, -1, 0, NULL, NULL, NULL),
(101024, 'QuestorCostData.Cost.D_Power_generation_rate_per_l_area', 1, 0, 0, NULL, 0, 0, 0, 'QuestorCostData.Cost.D_Power_generation_rate_per_l_area', 0, -1, 0, NULL, NULL, NULL),
(101025, 'QuestorCostData.Cost.D_Power_generation_rate_per_l_weight', 1, 0, 0, NULL, 0, 0, 0, 'QuestorCostData.Cost.D_Power_generation_rate_per_l_weight', 0, -1, 0, NULL, NULL, NULL),
(101026, 'QuestorCostData.Cost.D_Power_generation_rate_per_l_costs', 1, 0, 0, NULL, 0, 0, 0, 'QuestorCostData.Cost.D_Power_generation_rate_per_l_costs', 0, -1, 0, NULL, NULL, NULL),
(101027, 'QuestorCostData.Tech.W_Emer_power_area_size_Rough_order_of_magnitude_typical_sizes_for_diesel_generator_sets', NULL, 0, 0, 'W_Emer_power_area_size_Rough_order_of_magnitude_typical_sizes_for_diesel_generator_sets', 0, 0, 0, 'QuestorCostData.Tech.W_Emer_power_area_size_Rough_order_of_magnitude_typical_sizes_for_diesel_generator_sets', 0, -1, 0, NULL, NULL, NULL),
(101028, 'QuestorCostData.Tech.W_Emer_power_area_size_power_power', 1, 0, 0, NULL, 0, 0, 0, 'QuestorCostData.Tech.W_Emer_power_area_size_power_power', 0, -1, 0, NULL, NULL, NULL),
(101029, 'QuestorCostData.Tech.W_Emer_power_area_size_Plot_plan_area_Plot_plan_area_m2', 1, 0, 0, NULL, 0, 0, 0, 'QuestorCostData.Tech.W_Emer_power_area_size_Plot_plan_area_Plot_plan_area_m2', 0, -1, 0, NULL, NULL, NULL),
(101030, 'QuestorCostData.Tech.W_Emer_power_area_size_Weight_te_Weight_te', 1, 0, 0, NULL, 0, 0, 0, 'QuestorCostData.Tech.W_Emer_power_area_size_Weight_te_Weight_te', 0, -1, 0, NULL, NULL, NULL),
(101031, 'GlobalDataItem.SchFixed', 1, 0, 0, NULL, 0, 0, 0, 'GlobalDataItem.SchFixed', 0, -1, 0, NULL, NULL, NULL),
(101032, 'GlobalDataItem.FinistToStartBoolean', 1, 0, 0, NULL, 0, 0, 0, 'GlobalDataItem.FinistToStartBoolean', 0, -1, 0, NULL, NULL, NULL),
(101033, 'GlobalDataItem.ActTextName', 1, 0, 0, NULL, 0, 0, 0, 'GlobalDataItem.ActTextName', 0, -1, 0, NULL, NULL, NULL),
(101035, 'DataItems.iPnPowerGeneratorModel', 1, 0, 0, NULL, 0, 0, 0, 'DataItems.iPnPowerGeneratorModel', 0, -1, 0, NULL, NULL, NULL),
(101036, 'DataItems.iPnPowerGeneratorWeights', 1, 0, 0, NULL, 0, 0, 0, 'DataItems.iPnPowerGeneratorWeights', 0, -1, 0, NULL, NULL, NULL),
(101037, 'DataItems.PmRtfpEmerGeneratorHelideck', 1, 0, 0, NULL, 0, 0, 0, 'DataItems.PmRtfpEmerGeneratorHelideck', 0, -1, 0, NULL, NULL, NULL),
(101038, 'DataItems.PmRtfpEmerGeneratorLevel', 1, 0, 0, NULL, 0, 0, 0, 'DataItems.PmRtfpEmerGeneratorLevel', 0, -1, 0, NULL, NULL, NULL),
(101039, 'DataItems.PnPowerSwitchBoardMass', NULL, 0, 0, 'PnPowerSwitchBoardMass', 0, 0, 0, 'DataItems.PnPowerSwitchBoardMass', 0, -1, 0, NULL, NULL, NULL),
(101040, 'DataItems.iPnPowerSwitchBoardModel', 1, 0, 0, NULL, 0, 0, 0, 'DataItems.iPnPowerSwitchBoardModel', 0, -1, 0, NULL, NULL, NULL),
(101041, 'DataItems.iPnPowerSwitchBoardWeights', 1, 0, 0, NULL, 0, 0, 0, 'DataItems.iPnPowerSwitchBoardWeights', 0, -1, 0, NULL, NULL, NULL),
(101070, 'DataItems.Kdet.MaxFlowlineLengthBeforeManifolding', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItems.Kdet.MaxFlowlineLengthBeforeManifolding', 0, -1, 0, NULL, NULL, NULL),
(101071, 'DataItemId.ItemId_TblPLOnStationSafety_658700', NULL, 0, 0, 'tblPLOnStationSafety', 0, 0, 0, 'DataItemId.ItemId_TblPLOnStationSafety_658700', 0, -1, 0, NULL, NULL, NULL),
(101073, 'DataItemId.SolarPauxBatteryAutonomy', 1, 22000, 6030, NULL, 0, 0, 0, 'DataItemId.SolarPauxBatteryAutonomy', 0, -1, 0, NULL, NULL, NULL),
(101074, 'DataItemId.SolarPauxDischargeCapacity', 1, 0, 0, NULL, 0, 0, 0, 'DataItemId.SolarPauxDischargeCapacity', 0, -1, 0, NULL, NULL, NULL),
(101075, 'DataItemId.SolarPauxSolarIrradianceNOCT', 1, 49000, 29000, NULL, 0, 0, 0, 'DataItemId.SolarPauxSolarIrradianceNOCT', 0, -1, 0, NULL, NULL, NULL),
(101076, 'DataItemId.SolarPauxDeratingFactor', 1, 0, 0, NULL, 0, 0, 0, 'DataItemId.SolarPauxDeratingFactor', 0, -1, 0, NULL, NULL, NULL),
(101077, 'DataItemId.SolarPauxPmax', 1, 15000, 7000, NULL, 0, 0, 0, 'DataItemId.SolarPauxPmax', 0, -1, 0, NULL, NULL, NULL),
(101078, 'DataItemId.SolarPauxPanelSurfaceShape', 1, 6000, 2000, NULL, 0, 0, 0, 'DataItemId.SolarPauxPanelSurfaceShape', 0, -1, 0, NULL, NULL, NULL),
(101079, 'DataItemId.SolarPauxOperationTime', 1, 0, 0, NULL, 0, 0, 0, 'DataItemId.SolarPauxOperationTime', 0, -1, 0, NULL, NULL, NULL),
(101080, 'DataItemId.SolarPauxInverterEfficiency', 1, 0, 0, NULL, 0, 0, 0, 'DataItemId.SolarPauxInverterEfficiency', 0, -1, 0, NULL, NULL, NULL),
(101170, 'DataIndices.TechGlobalParaId_PF_Gas_Comp_Temp_After_Cooling', 1, 17000, 8010, NULL, 0, 0, 0, 'DataIndices.TechGlobalParaId_PF_Gas_Comp_Temp_After_Cooling', 0, -1, 0, NULL, NULL, NULL),
(101171, 'DataIndices.TechGlobalParaId_PF_Gas_Comp_Temp_After_Cooling_with_Dewpoint', 1, 17000, 8010, NULL, 0, 0, 0, 'DataIndices.TechGlobalParaId_PF_Gas_Comp_Temp_After_Cooling_with_Dewpoint', 0, -1, 0, NULL, NULL, NULL),
(101172, 'DataIndices.TechGlobalParaId_PF_Scrubber_Liquid_Density', 1, 38000, 21030, NULL, 0, 0, 0, 'DataIndices.TechGlobalParaId_PF_Scrubber_Liquid_Density', 0, -1, 0, NULL, NULL, NULL),
(101173, 'DataIndices.TechGlobalParaId_PF_Corrosion_Allowance', 1, 1000, 1070, NULL, 0, 0, 0, 'DataIndices.TechGlobalParaId_PF_Corrosion_Allowance', 0, -1, 0, NULL, NULL, NULL),
(101174, 'DataIndices.TechGlobalParaId_PF_Design_Pressure_Factor', 1, 0, 0, NULL, 0, 0, 0, 'DataIndices.TechGlobalParaId_PF_Design_Pressure_Factor', 0, -1, 0, NULL, NULL, NULL),
(101175, 'DataIndices.TechGlobalParaId_PF_Minimum_Design_Pressure', 1, 19000, 10020, NULL, 0, 0, 0, 'DataIndices.TechGlobalParaId_PF_Minimum_Design_Pressure', 0, -1, 0, NULL, NULL, NULL),
(101176, 'DataIndices.TechGlobalParaId_PF_Scrubber_Minimum_Diameter', 1, 1000, 1040, NULL, 0, 0, 0, 'DataIndices.TechGlobalParaId_PF_Scrubber_Minimum_Diameter', 0, -1, 0, NULL, NULL, NULL),
(101177, 'DataIndices.TechGlobalParaId_PF_Scrubber_Minimum_Length', 1, 1000, 1040, NULL, 0, 0, 0, 'DataIndices.TechGlobalParaId_PF_Scrubber_Minimum_Length', 0, -1, 0, NULL, NULL, NULL),
(101178, 'DataIndices.TechGlobalParaId_PF_Allowable_Stress', 1, 19000, 10020, NULL, 0, 0, 0, 'DataIndices.TechGlobalParaId_PF_Allowable_Stress', 0, -1, 0, NULL, NULL, NULL),
(101179, 'DataIndices.TechGlobalParaId_PF_Joint_Efficiency', 1, 0, 0, NULL, 0, 0, 0, 'DataIndices.TechGlobalParaId_PF_Joint_Efficiency', 0, -1, 0, NULL, NULL, NULL),
(101180, 'DataIndices.TechGlobalParaId_PF_Steel_Density', 1, 38000, 21030, NULL, 0, 0, 0, 'DataIndices.TechGlobalParaId_PF_Steel_Density', 0, -1, 0, NULL, NULL, NULL),
(101181, 'DataIndices.TechGlobalParaId_PF_Vessel_Weight_Factor', 1, 0, 0, NULL, 0, 0, 0, 'DataIndices.TechGlobalParaId_PF_Vessel_Weight_Factor', 0, -1, 0, NULL, NULL, NULL),
(101182, 'DataIndices.TechGlobalParaId_PF_Scrubber_Length_Diameter_Ratio', 1, 0, 0, NULL, 0, 0, 0, 'DataIndices.TechGlobalParaId_PF_Scrubber_Length_Diameter_Ratio', 0, -1, 0, NULL, NULL, NULL),
(101223, 'PipelineStationCivilsDataItems.UtilityFuelGasItem', 1, 95000, 63010, NULL, 0, 0, 0, 'PipelineStationCivilsDataItems.UtilityFuelGasItem', 0, -1, 0, NULL, NULL, NULL),
(101224, 'PipelineStationCivilsDataItems.UtilityReliefFlareItem', 1, 95000, 63010, NULL, 0, 0, 0, 'PipelineStationCivilsDataItems.UtilityReliefFlareItem', 0, -1, 0, NULL, NULL, NULL),
(101225, 'PipelineStationCivilsDataItems.UtilityClosedDrainItem', 1, 95000, 63010, NULL, 0, 0, 0, 'PipelineStationCivilsDataItems.UtilityClosedDrainItem', 0, -1, 0, NULL, NULL, NULL),
(101226, 'PipelineStationCivilsDataItems.UtilityOpenDrainItem', 1, 95000, 63010, NULL, 0, 0, 0, 'PipelineStationCivilsDataItems.UtilityOpenDrainItem', 0, -1, 0, NULL, NULL, NULL),
(101227, 'PipelineStationCivilsDataItems.UtilityInstAndPlantAirItem', 1, 95000, 63010, NULL, 0, 0, 0, 'PipelineStationCivilsDataItems.UtilityInstAndPlantAirItem', 0, -1, 0, NULL, NULL, NULL),
(101228, 'PipelineStationCivilsDataItems.UtilityDieselStorageItem', 1, 95000, 63010, NULL, 0, 0, 0, 'PipelineStationCivilsDataItems.UtilityDieselStorageItem', 0, -1, 0, NULL, NULL, NULL),
(101234, 'Tables.PROJECTSCHEDULING', NULL, 0, 0, 'TsActivityFields', 0, 0, 0, 'Tables.PROJECTSCHEDULING', 0, -1, 0, NULL, NULL, NULL),
(101235, 'TechnicalGlobalDataItems.DrillingRigWeightToRemove', 1, 13000, 4010, NULL, 0, 0, 0, 'TechnicalGlobalDataItems.DrillingRigWeightToRemove', 0, -1, 0, NULL, NULL, NULL),
(101236, 'TechnicalGlobalDataItems.RiserWeightPerRiser', 1, 13000, 4010, NULL, 0, 0, 0, 'TechnicalGlobalDataItems.RiserWeightPerRiser', 0, -1, 0, NULL, NULL, NULL),
(101237, 'DataTable.ProjectCostItemDefinitions', NULL, 0, 0, 'DataGroup', 0, 0, 0, 'DataTable.ProjectCostItemDefinitions', 0, -1, 0, NULL, NULL, NULL),
(101238, 'DataGroup.ProjectCostDefinitionGroup', 1, 0, 0, NULL, 0, 0, 0, 'DataGroup.ProjectCostDefinitionGroup', 0, -1, 0, NULL, NULL, NULL),
(102042, 'TabSENewBuildExtremeSeaExtraWeight.tableNumber', NULL, 0, 0, 'TabSENewBuildExtremeSeaExtraWeight', 0, 0, 0, 'TabSENewBuildExtremeSeaExtraWeight.tableNumber', 0, -1, 0, NULL, NULL, NULL),
(102043, 'TabSENewBuildHullWeight.tableNumber', NULL, 0, 0, 'TabSENewBuildHullWeight', 0, 0, 0, 'TabSENewBuildHullWeight.tableNumber', 0, -1, 0, NULL, NULL, NULL),
(102111, 'tabSEConversionItems.tableNumber', NULL, 0, 0, 'tabSEConversionItems', 0, 0, 0, 'tabSEConversionItems.tableNumber', 0, -1, 0, NULL, NULL, NULL),
(102117, 'tabSEScrapWeights.tableNumber', NULL, 0, 0, 'tabSEScrapWeights', 0, 0, 0, 'tabSEScrapWeights.tableNumber', 0, -1, 0, NULL, NULL, NULL),
(102151, 'tblPLSchedule.PLNbrDaysConstructionXLayVersusInstallWT', NULL, 0, 0, 'tblPLSchedule', 0, 0, 0, 'tblPLSchedule.PLNbrDaysConstructionXLayVersusInstallWT', 0, -1, 0, NULL, NULL, NULL),
(102153, 'tblPLSchedule.PLSchedulePhase', NULL, 0, 0, 'tblPLSchedule', 0, 0, 0, 'tblPLSchedule.PLSchedulePhase', 0, -1, 0, NULL, NULL, NULL),
(102760, 'PFControlAndCommunicationsTables.ManifoldMassBLC', NULL, 0, 0, 'tblPFManifoldMassBLC', 0, 0, 0, 'PFControlAndCommunicationsTables.ManifoldMassBLC', 0, -1, 0, NULL, NULL, NULL),
(102761, 'PFControlAndCommunicationsTables.ManifoldMassCCS', NULL, 0, 0, 'tblPFManifoldMassBLC', 0, 0, 0, 'PFControlAndCommunicationsTables.ManifoldMassCCS', 0, -1, 0, NULL, NULL, NULL),
(102762, 'PFControlAndCommunicationsTables.ManifoldMassDCS', NULL, 0, 0, 'tblPFManifoldMassBLC', 0, 0, 0, 'PFControlAndCommunicationsTables.ManifoldMassDCS', 0, -1, 0, NULL, NULL, NULL),
(102763, 'PFControlAndCommunicationsTables.ProdStationMassBLC', NULL, 0, 0, 'tblPFManifoldMassBLC', 0, 0, 0, 'PFControlAndCommunicationsTables.ProdStationMassBLC', 0, -1, 0, NULL, NULL, NULL),
(102764, 'PFControlAndCommunicationsTables.ProdStationMassCCS', NULL, 0, 0, 'tblPFManifoldMassBLC', 0, 0, 0, 'PFControlAndCommunicationsTables.ProdStationMassCCS', 0, -1, 0, NULL, NULL, NULL),
(102765, 'PFControlAndCommunicationsTables.ProdStationMassDCS', NULL, 0, 0, 'tblPFManifoldMassBLC', 0, 0, 0, 'PFControlAndCommunicationsTables.ProdStationMassDCS', 0, -1, 0, NULL, NULL, NULL),
(109011, 'Master._CT_SEMI_CONVERSION_LOOKUP', NULL, 0, 0, 'QMA_OE_MOORING', 0, 0, 0, 'Master._CT_SEMI_CONVERSION_LOOKUP', 0, -1, 0, NULL, NULL, NULL),
(123400, 'DataItem123400', NULL, 0, 0, 'DataItem123400', 0, 0, 0, 'DataItem123400', 0, -1, 0, NULL, NULL, NULL),
(123600, 'DataItem123600', NULL, 0, 0, 'DataItem123600', 0, 0, 0, 'DataItem123600', 0, -1, 0, NULL, NULL, NULL),
(131000, 'DataItem131000', NULL, 0, 0, 'DataItem131000', 0, 0, 0, 'DataItem131000', 0, -1, 0, NULL, NULL, NULL),
(300100, 'DataItem300100', NULL, 0, 0, 'DataItem300100', 0, 0, 0, 'DataItem300100', 0, -1, 0, NULL, NULL, NULL),
(300200, 'DataItem300200', NULL, 0, 0, 'DataItem300200', 0, 0, 0, 'DataItem300200', 0, -1, 0, NULL, NULL, NULL),
(300300, 'DataItem300300', NULL, 0, 0, 'DataItem300300', 0, 0, 0, 'DataItem300300', 0, -1, 0, NULL, NULL, NULL),
(300400, 'DataItem300400', NULL, 0, 0, 'DataItem300400', 0, 0, 0, 'DataItem300400', 0, -1, 0, NULL, NULL, NULL),
(300500, 'DataItem300500', NULL, 0, 0, 'DataItem300500', 0, 0, 0, 'DataItem300500', 0, -1, 0, NULL, NULL, NULL),
(501670, 'DataItem501670', NULL, 0, 0, 'DataItem501670', 0, 0, 0, 'DataItem501670', 0, -1, 0, NULL, NULL, NULL),
(614000, 'DataItem614000', NULL, 0, 0, 'TabTFControlCommPowerDemand', 0, 0, 0, 'DataItem614000', 0, -1, 0, NULL, NULL, NULL),
(616880, 'DataItem616880', 1, 0, 0, NULL, 0, 0, 0, 'DataItem616880', 0, -1, 0, NULL, NULL, NULL),
(617180, 'DataItem617180', 1, 0, 0, NULL, 0, 0, 0, 'DataItem617180', 0, -1, 0, NULL, NULL, NULL),
(622420, 'PFControlAndCommunicationsTables.PowerDemand', NULL, 0, 0, 'TabPRControlCommPowerDemand', 0, 0, 0, 'PFControlAndCommunicationsTables.PowerDemand', 0, -1, 0, NULL, NULL, NULL),
(622450, 'TabPRPowerDistribution.PowerRatings__MW', NULL, 0, 0, 'TabPRPowerDistribution', 0, 0, 0, 'TabPRPowerDistribution.PowerRatings__MW', 0, -1, 0, NULL, NULL, NULL),
(1010037, 'TabDROilPlat.DR_OilPlatXmas3000psig', 1, 0, 0, NULL, 0, 0, 0, 'TabDROilPlat.DR_OilPlatXmas3000psig', 0, -1, 0, NULL, NULL, NULL),
(1010057, 'TabDROilPlat.DR_OilPlatXmas5000psig', 1, 0, 0, NULL, 0, 0, 0, 'TabDROilPlat.DR_OilPlatXmas5000psig', 0, -1, 0, NULL, NULL, NULL),
(1010077, 'TabDROilPlat.DR_OilPlatXmas10000psig', 1, 0, 0, NULL, 0, 0, 0, 'TabDROilPlat.DR_OilPlatXmas10000psig', 0, -1, 0, NULL, NULL, NULL),
(1010097, 'TabDROilPlat.DR_OilPlatXmas15000psig', 1, 0, 0, NULL, 0, 0, 0, 'TabDROilPlat.DR_OilPlatXmas15000psig', 0, -1, 0, NULL, NULL, NULL),
(1010212, 'TabDROilSubsea.DR_OilSSXmas3000psig', 1, 0, 0, NULL, 0, 0, 0, 'TabDROilSubsea.DR_OilSSXmas3000psig', 0, -1, 0, NULL, NULL, NULL),
(1010232, 'TabDROilSubsea.DR_OilSSXmas5000psig', 1, 0, 0, NULL, 0, 0, 0, 'TabDROilSubsea.DR_OilSSXmas5000psig', 0, -1, 0, NULL, NULL, NULL),
(1010252, 'TabDROilSubsea.DR_OilSSXmas10000psig', 1, 0, 0, NULL, 0, 0, 0, 'TabDROilSubsea.DR_OilSSXmas10000psig', 0, -1, 0, NULL, NULL, NULL),
(1010272, 'TabDROilSubsea.DR_OilSSXmas15000psig', 1, 0, 0, NULL, 0, 0, 0, 'TabDROilSubsea.DR_OilSSXmas15000psig', 0, -1, 0, NULL, NULL, NULL),
(1010396, 'TabDRGasLiftSubsea.DR_OilSSXmas3000psig', 1, 0, 0, NULL, 0, 0, 0, 'TabDRGasLiftSubsea.DR_OilSSXmas3000psig', 0, -1, 0, NULL, NULL, NULL),
(1010416, 'TabDRGasLiftSubsea.DR_OilSSXmas5000psig', 1, 0, 0, NULL, 0, 0, 0, 'TabDRGasLiftSubsea.DR_OilSSXmas5000psig', 0, -1, 0, NULL, NULL, NULL),
(1010436, 'TabDRGasLiftSubsea.DR_OilSSXmas10000psig', 1, 0, 0, NULL, 0, 0, 0, 'TabDRGasLiftSubsea.DR_OilSSXmas10000psig', 0, -1, 0, NULL, NULL, NULL),
(1010437, 'TabDRGasSubsea.DR_GasSSXmas3000psig', 1, 0, 0, NULL, 0, 0, 0, 'TabDRGasSubsea.DR_GasSSXmas3000psig', 0, -1, 0, NULL, NULL, NULL),
(1010456, 'TabDRGasLiftSubsea.DR_OilSSXmas15000psig', 1, 0, 0, NULL, 0, 0, 0, 'TabDRGasLiftSubsea.DR_OilSSXmas15000psig', 0, -1, 0, NULL, NULL, NULL),
(1010457, 'TabDRGasSubsea.DR_GasSSXmas5000psig', 1, 0, 0, NULL, 0, 0, 0, 'TabDRGasSubsea.DR_GasSSXmas5000psig', 0, -1, 0, NULL, NULL, NULL),
(1010477, 'TabDRGasSubsea.DR_GasSSXmas10000psig', 1, 0, 0, NULL, 0, 0, 0, 'TabDRGasSubsea.DR_GasSSXmas10000psig', 0, -1, 0, NULL, NULL, NULL),
(1010497, 'TabDRGasSubsea.DR_GasSSXmas15000psig', 1, 0, 0, NULL, 0, 0, 0, 'TabDRGasSubsea.DR_GasSSXmas15000psig', 0, -1, 0, NULL, NULL, NULL),
(25105101, 'DataItem25105101', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25105101', 0, -1, 0, NULL, NULL, NULL),
(25105201, 'DataItem25105201', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25105201', 0, -1, 0, NULL, NULL, NULL),
(25105301, 'DataItem25105301', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25105301', 0, -1, 0, NULL, NULL, NULL),
(25105401, 'DataItem25105401', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25105401', 0, -1, 0, NULL, NULL, NULL),
(25105501, 'DataItem25105501', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25105501', 0, -1, 0, NULL, NULL, NULL),
(25105601, 'DataItem25105601', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25105601', 0, -1, 0, NULL, NULL, NULL),
(25105701, 'DataItem25105701', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25105701', 0, -1, 0, NULL, NULL, NULL),
(25105801, 'DataItem25105801', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25105801', 0, -1, 0, NULL, NULL, NULL),
(25105901, 'DataItem25105901', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25105901', 0, -1, 0, NULL, NULL, NULL),
(25106001, 'DataItem25106001', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25106001', 0, -1, 0, NULL, NULL, NULL),
(25106101, 'DataItem25106101', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25106101', 0, -1, 0, NULL, NULL, NULL),
(25106201, 'DataItem25106201', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25106201', 0, -1, 0, NULL, NULL, NULL),
(25106301, 'DataItem25106301', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25106301', 0, -1, 0, NULL, NULL, NULL),
(25106401, 'DataItem25106401', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25106401', 0, -1, 0, NULL, NULL, NULL),
(25106501, 'DataItem25106501', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25106501', 0, -1, 0, NULL, NULL, NULL),
(25106601, 'DataItem25106601', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25106601', 0, -1, 0, NULL, NULL, NULL),
(25106701, 'DataItem25106701', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25106701', 0, -1, 0, NULL, NULL, NULL),
(25106801, 'DataItem25106801', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25106801', 0, -1, 0, NULL, NULL, NULL),
(25106901, 'DataItem25106901', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25106901', 0, -1, 0, NULL, NULL, NULL),
(25107001, 'DataItem25107001', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25107001', 0, -1, 0, NULL, NULL, NULL),
(25107101, 'DataItem25107101', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25107101', 0, -1, 0, NULL, NULL, NULL),
(25107201, 'DataItem25107201', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25107201', 0, -1, 0, NULL, NULL, NULL),
(25107301, 'DataItem25107301', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25107301', 0, -1, 0, NULL, NULL, NULL),
(25107401, 'DataItem25107401', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25107401', 0, -1, 0, NULL, NULL, NULL),
(25107501, 'DataItem25107501', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25107501', 0, -1, 0, NULL, NULL, NULL),
(25107601, 'DataItem25107601', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25107601', 0, -1, 0, NULL, NULL, NULL),
(25107701, 'DataItem25107701', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25107701', 0, -1, 0, NULL, NULL, NULL),
(25107801, 'DataItem25107801', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25107801', 0, -1, 0, NULL, NULL, NULL),
(25107901, 'DataItem25107901', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25107901', 0, -1, 0, NULL, NULL, NULL),
(25108001, 'DataItem25108001', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25108001', 0, -1, 0, NULL, NULL, NULL),
(25108101, 'DataItem25108101', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25108101', 0, -1, 0, NULL, NULL, NULL),
(25108201, 'DataItem25108201', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25108201', 0, -1, 0, NULL, NULL, NULL),
(25108301, 'DataItem25108301', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25108301', 0, -1, 0, NULL, NULL, NULL),
(25108401, 'DataItem25108401', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25108401', 0, -1, 0, NULL, NULL, NULL),
(25108501, 'DataItem25108501', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25108501', 0, -1, 0, NULL, NULL, NULL),
(25108601, 'DataItem25108601', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25108601', 0, -1, 0, NULL, NULL, NULL),
(25108701, 'DataItem25108701', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25108701', 0, -1, 0, NULL, NULL, NULL),
(25108801, 'DataItem25108801', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25108801', 0, -1, 0, NULL, NULL, NULL),
(25108901, 'DataItem25108901', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25108901', 0, -1, 0, NULL, NULL, NULL),
(25109001, 'DataItem25109001', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25109001', 0, -1, 0, NULL, NULL, NULL),
(25109101, 'DataItem25109101', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25109101', 0, -1, 0, NULL, NULL, NULL),
(25109201, 'DataItem25109201', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25109201', 0, -1, 0, NULL, NULL, NULL),
(25109211, 'DataItem25109211', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25109211', 0, -1, 0, NULL, NULL, NULL),
(25109221, 'DataItem25109221', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25109221', 0, -1, 0, NULL, NULL, NULL),
(25109231, 'DataItem25109231', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25109231', 0, -1, 0, NULL, NULL, NULL),
(25109241, 'DataItem25109241', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25109241', 0, -1, 0, NULL, NULL, NULL),
(25109251, 'DataItem25109251', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25109251', 0, -1, 0, NULL, NULL, NULL),
(25109261, 'DataItem25109261', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25109261', 0, -1, 0, NULL, NULL, NULL),
(25109271, 'DataItem25109271', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25109271', 0, -1, 0, NULL, NULL, NULL),
(30104700, 'DataItem30104700', NULL, 0, 0, 'DataItem30104700', 0, 0, 0, 'DataItem30104700', 0, -1, 0, NULL, NULL, NULL);
UPDATE TechnicalData SET UnitTypeID = 0, UnitID = 0 WHERE DataID = 1001;
UPDATE TechnicalData SET DataValue = 350, UnitTypeID = 22000, UnitID = 6030 WHERE enumName = 'OffshoreOnstreamDays';
UPDATE TechnicalData SET DataValue = 350, UnitTypeID = 22000, UnitID = 6030 WHERE enumName = 'OnshoreOnstreamDays';
UPDATE TechnicalData SET DataValue = 120, UnitTypeID = 1000, UnitID = 1000 WHERE enumName = 'DrillingRigDepthLimit';
UPDATE TechnicalData SET DataValue = 35, UnitTypeID = 18000, UnitID = 9060 WHERE enumName = 'TechDb.hp_oil';
UPDATE TechnicalData SET DataValue = 80, UnitTypeID = 18000, UnitID = 9060 WHERE enumName = 'TechDb.hp_gas';
UPDATE TechnicalData SET DataValue = 35, UnitTypeID = 19000, UnitID = 10010 WHERE enumName = 'TechnicalGlobalGlobalGlobalNumberValues.OilDesignPressureBarg';
UPDATE TechnicalData SET DataValue = 80, UnitTypeID = 19000, UnitID = 10010 WHERE enumName = 'TechnicalGlobalGlobalGlobalNumberValues.GasDesignPressureBarg';
UPDATE TechnicalData SET DataValue = 60000, UnitTypeID = 35000, UnitID = 17150 WHERE enumName = 'LngPumpingMaxUnitCapacity';
UPDATE TechnicalData SET DataValue = 16, UnitTypeID = 22000, UnitID = 6020 WHERE enumName = 'LngMarineInfrastructureUnloadingTime';
UPDATE TechnicalData SET DataValue = 160000, UnitTypeID = 9000, UnitID = 16000 WHERE enumName = 'NominalReferenceCNGExportStorageCapacity';
UPDATE TechnicalData SET DataValue = 35, UnitTypeID = 18000, UnitID = 9060 WHERE enumName = 'ProductionDefaultTopOfRiserOilCasePressure';
UPDATE TechnicalData SET DataValue = 80, UnitTypeID = 18000, UnitID = 9060 WHERE enumName = 'ProductionDefaultTopOfRiserGasCasePressure';
UPDATE TechnicalData SET DataValue = 70, UnitTypeID = 18000, UnitID = 9060 WHERE enumName = 'GasPressureAtPlant';
UPDATE TechnicalData SET DataValue = 70, UnitTypeID = 18000, UnitID = 9060 WHERE enumName = 'Pipeline_exit_press';
UPDATE TechnicalData SET DataValue = 10, UnitTypeID = 18000, UnitID = 9060 WHERE enumName = 'LiquidPressureAtPlant';
UPDATE TechnicalData SET DataValue = 5, UnitTypeID = 18000, UnitID = 9060 WHERE enumName = 'LiquidPressureAtPlantAlternative5';
UPDATE TechnicalData SET DataValue = 10, UnitTypeID = 18000, UnitID = 9060 WHERE enumName = 'LiquidPressureAtPlantAlternative10';
UPDATE TechnicalData SET DataValue = 250, UnitTypeID = 18000, UnitID = 9060 WHERE enumName = 'MaxPressureInOffshoreGasLine';
UPDATE TechnicalData SET DataValue = 150, UnitTypeID = 18000, UnitID = 9060 WHERE enumName = 'MaxPressure_Liquid';
UPDATE TechnicalData SET DataValue = 100, UnitTypeID = 18000, UnitID = 9060 WHERE enumName = 'MaxPressure_NGL_LPG_LNG';
UPDATE TechnicalData SET DataValue = 20, UnitTypeID = 0, UnitID = 0 WHERE enumName = 'OnshoreTankHeightDiameterRatioMaxValue';
UPDATE TechnicalData SET DataValue = 5, UnitTypeID = 1000, UnitID = 1000 WHERE enumName = 'StorageConeDepthMetres';
UPDATE TechnicalData SET DataValue = 50, UnitTypeID = 1000, UnitID = 1000 WHERE enumName = 'StorageMaxTankHeightMetres';
UPDATE TechnicalData SET DataValue = 20000, UnitTypeID = 19000, UnitID = 10020 WHERE enumName = 'DataIndices.TechGlobalParaId_PF_Allowable_Stress';
UPDATE TechnicalData SET DataValue = 700, UnitTypeID = 38000, UnitID = 21000 WHERE enumName = 'DataIndices.TechGlobalParaId_PF_Scrubber_Liquid_Density';
UPDATE TechnicalData SET DataValue = 40, UnitTypeID = 17000, UnitID = 8010 WHERE enumName = 'DataIndices.TechGlobalParaId_PF_Gas_Comp_Temp_After_Cooling';
UPDATE TechnicalData SET DataValue = 30, UnitTypeID = 17000, UnitID = 8010 WHERE enumName = 'DataIndices.TechGlobalParaId_PF_Gas_Comp_Temp_After_Cooling_with_Dewpoint';
UPDATE TechnicalData SET DataValue = 0.05, UnitTypeID = 0, UnitID = 0 WHERE enumName = 'TabPRUtilities_ClosedDrain_LiquidStorageAboveGroundWeight_te_per_m3';
UPDATE TechnicalData SET DataValue = 0.05, UnitTypeID = 0, UnitID = 0 WHERE enumName = 'TabPRUtilities_ReliefFlare_LiquidStorageAbovegroundWeight_te_per_m3';
UPDATE TechnicalData SET DataValue = 0.05, UnitTypeID = 0, UnitID = 0 WHERE enumName = 'ReliefFlare_AtmosphericStoragePercent';
UPDATE TechnicalData SET DataValue = 0.05, UnitTypeID = 0, UnitID = 0 WHERE enumName = 'ClosedDrains_AtmosphericStoragePercent';
UPDATE TechnicalData SET DataValue = 13, UnitTypeID = 1000, UnitID = 1000 WHERE enumName = 'GlobalMaterial_LinearMassPerSize_Chain';
UPDATE TechnicalData SET DataValue = 3, UnitTypeID = 1000, UnitID = 1000 WHERE enumName = 'GlobalMaterial_LinearMassPerSize_Wire';
UPDATE TechnicalData SET DataValue = 0.5, UnitTypeID = 1000, UnitID = 1000 WHERE enumName = 'GlobalMaterial_LinearMassPerSize_PET';
UPDATE TechnicalData SET DataValue = 1025 WHERE DataID = 101;
UPDATE TechnicalData SET DataValue = 9.81 WHERE DataID = 109;
UPDATE TechnicalData SET DataValue = 10 WHERE DataID = 110;
UPDATE TechnicalData SET DataValue = 1025 WHERE DataID = 205;
UPDATE TechnicalData SET DataValue = 4000 WHERE DataID = 509;
CREATE TABLE ArmFlowRateMaxMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO ArmFlowRateMaxMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(30101101, 'boundary1', 'boundary1', 1000, 1020, 3, 0, 'boundary1', 0, -1, -1),
(30101102, 'boundary2', 'boundary2', 99000, 67000, 3, 0, 'boundary2', 0, -1, -1);
CREATE TABLE ArmFlowRateMax (LookUpRowID INT, [boundary1] DOUBLE, [boundary2] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO ArmFlowRateMax VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE CollapseFactorPerMaterialMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO CollapseFactorPerMaterialMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(102008, 'ClassDMetalPipe', 'ClassDMetalPipe', 0, 0, 3, 0, 'ClassDMetalPipe', 0, -1, -1),
(102009, 'LinedSuperDuplexMetalPipe', 'LinedSuperDuplexMetalPipe', 0, 0, 3, 0, 'LinedSuperDuplexMetalPipe', 0, -1, -1),
(30104601, 'equationId', 'equationId', 19000, 10010, 3, 0, 'equationId', 0, -1, -1),
(30104621, 'Lined6316SMetalPipe', 'Lined6316SMetalPipe', 0, 0, 3, 0, 'Lined6316SMetalPipe', 0, -1, -1),
(30104631, 'Lined825AlloyMetalPipe', 'Lined825AlloyMetalPipe', 0, 0, 3, 0, 'Lined825AlloyMetalPipe', 0, -1, -1),
(30104641, 'LinedDuplexMetalPipe', 'LinedDuplexMetalPipe', 0, 0, 3, 0, 'LinedDuplexMetalPipe', 0, -1, -1),
(30104651, 'LinedCRAMetalPipe', 'LinedCRAMetalPipe', 0, 0, 3, 0, 'LinedCRAMetalPipe', 0, -1, -1),
(30104671, 'GradeX65MetalPipe', 'GradeX65MetalPipe', 0, 0, 3, 0, 'GradeX65MetalPipe', 0, -1, -1),
(30104681, 'GradeX70MetalPipe', 'GradeX70MetalPipe', 0, 0, 3, 0, 'GradeX70MetalPipe', 0, -1, -1),
(30104691, 'GradeX80MetalPipe', 'GradeX80MetalPipe', 0, 0, 3, 0, 'GradeX80MetalPipe', 0, -1, -1);
CREATE TABLE CollapseFactorPerMaterial (LookUpRowID INT, [ClassDMetalPipe] DOUBLE, [LinedSuperDuplexMetalPipe] DOUBLE, [equationId] DOUBLE, [Lined6316SMetalPipe] DOUBLE, [Lined825AlloyMetalPipe] DOUBLE, [LinedDuplexMetalPipe] DOUBLE, [LinedCRAMetalPipe] DOUBLE, [GradeX65MetalPipe] DOUBLE, [GradeX70MetalPipe] DOUBLE, [GradeX80MetalPipe] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO CollapseFactorPerMaterial VALUES
(1, 1, 1, 0, 1, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1, 1, 1000000, 1, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE ColumMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO ColumMeta VALUES
(-1, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(0, 'Activity', 'Activity', 0, 0, 3, 0, 'Activity', 0, -1, -1),
(1, 'IsStartActivity', 'IsStartActivity', 0, 0, 3, 0, 'IsStartActivity', 0, -1, -1),
(2, 'PreviousActivity', 'PreviousActivity', 0, 0, 3, 0, 'PreviousActivity', 0, -1, -1);
CREATE TABLE Colum (LookUpRowID INT, [Activity] TEXT, [IsStartActivity] BIT, [PreviousActivity] TEXT, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO Colum VALUES
(1, 'Equipment', 0, 'ProjectManagement', 0, NULL, NULL, NULL),
(2, 'Materials', 1, 'Equipment', 0, NULL, NULL, NULL),
(3, 'Fabrication', 1, 'Materials', 0, NULL, NULL, NULL),
(4, 'Installation', 1, 'Fabrication', 0, NULL, NULL, NULL),
(5, 'Design', 0, 'ProjectManagement', 0, NULL, NULL, NULL),
(6, 'MobilizeToSite', 1, 'Fabrication', 0, NULL, NULL, NULL);
CREATE TABLE DataGroupMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO DataGroupMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(1410, 'PeriodOneCost', 'PeriodOneCost', 0, 0, 3, 0, 'PeriodOneCost', 0, -1, -1),
(1411, 'PeriodOneTime', 'PeriodOneTime', 0, 0, 3, 0, 'PeriodOneTime', 0, -1, -1),
(1412, 'PeriodThreeCost', 'PeriodThreeCost', 0, 0, 3, 0, 'PeriodThreeCost', 0, -1, -1),
(1413, 'PeriodThreeTime', 'PeriodThreeTime', 0, 0, 3, 0, 'PeriodThreeTime', 0, -1, -1),
(1414, 'PeriodTwoCost', 'PeriodTwoCost', 0, 0, 3, 0, 'PeriodTwoCost', 0, -1, -1),
(1415, 'PeriodTwoTime', 'PeriodTwoTime', 0, 0, 3, 0, 'PeriodTwoTime', 0, -1, -1),
(101238, 'ProjectCostDefinitionGroup', 'ProjectCostDefinitionGroup', 0, 0, 3, 0, 'ProjectCostDefinitionGroup', 0, -1, -1);
CREATE TABLE DataGroup (LookUpRowID INT, [PeriodOneCost] DOUBLE, [PeriodOneTime] DOUBLE, [PeriodThreeCost] DOUBLE, [PeriodThreeTime] DOUBLE, [PeriodTwoCost] DOUBLE, [PeriodTwoTime] DOUBLE, [ProjectCostDefinitionGroup] TEXT, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO DataGroup VALUES
(1, 10, 33, 80, 34, 10, 33, 'DPD', 0, NULL, NULL, NULL),
(2, 33, 33, 34, 34, 33, 33, 'UNI', 0, NULL, NULL, NULL),
(3, 22, 33, 22, 34, 56, 33, 'TRI', 0, NULL, NULL, NULL),
(4, 33, 33, 34, 34, 33, 33, 'CBD', 0, NULL, NULL, NULL);
CREATE TABLE DataItem123400Meta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO DataItem123400Meta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100713, 'DesignDuration_100713', 'DesignDuration_100713', 22000, 6010, 3, 0, 'DesignDuration_100713', 0, -1, -1),
(100714, 'EquipmentDuration_100714', 'EquipmentDuration_100714', 22000, 6010, 3, 0, 'EquipmentDuration_100714', 0, -1, -1),
(100715, 'MaterialsDuration_100715', 'MaterialsDuration_100715', 22000, 6010, 3, 0, 'MaterialsDuration_100715', 0, -1, -1),
(100716, 'FabricationDuration_100716', 'FabricationDuration_100716', 22000, 6010, 3, 0, 'FabricationDuration_100716', 0, -1, -1),
(100717, 'MobDemobInstall', 'MobDemobInstall', 22000, 6010, 3, 0, 'MobDemobInstall', 0, -1, -1),
(100718, 'DesignLag_100718', 'DesignLag_100718', 22000, 6010, 3, 0, 'DesignLag_100718', 0, -1, -1),
(100719, 'EquipmentLag_100719', 'EquipmentLag_100719', 22000, 6010, 3, 0, 'EquipmentLag_100719', 0, -1, -1),
(100720, 'MaterialsLag_100720', 'MaterialsLag_100720', 22000, 6010, 3, 0, 'MaterialsLag_100720', 0, -1, -1),
(100721, 'FabricationLag_100721', 'FabricationLag_100721', 22000, 6010, 3, 0, 'FabricationLag_100721', 0, -1, -1),
(100722, 'MobDemobInstallLag', 'MobDemobInstallLag', 22000, 6010, 3, 0, 'MobDemobInstallLag', 0, -1, -1),
(100723, 'DesignDuration_100723', 'DesignDuration_100723', 22000, 6010, 3, 0, 'DesignDuration_100723', 0, -1, -1),
(100724, 'EquipmentDuration_100724', 'EquipmentDuration_100724', 22000, 6010, 3, 0, 'EquipmentDuration_100724', 0, -1, -1),
(100725, 'MaterialsDuration_100725', 'MaterialsDuration_100725', 22000, 6010, 3, 0, 'MaterialsDuration_100725', 0, -1, -1),
(100726, 'FabricationDuration_100726', 'FabricationDuration_100726', 22000, 6010, 3, 0, 'FabricationDuration_100726', 0, -1, -1),
(100727, 'FirstConversionMobDemobInstall', 'FirstConversionMobDemobInstall', 22000, 6010, 3, 0, 'FirstConversionMobDemobInstall', 0, -1, -1),
(100728, 'DesignLag_100728', 'DesignLag_100728', 22000, 6010, 3, 0, 'DesignLag_100728', 0, -1, -1),
(100729, 'EquipmentLag_100729', 'EquipmentLag_100729', 22000, 6010, 3, 0, 'EquipmentLag_100729', 0, -1, -1),
(100730, 'MaterialsLag_100730', 'MaterialsLag_100730', 22000, 6010, 3, 0, 'MaterialsLag_100730', 0, -1, -1),
(100731, 'FabricationLag_100731', 'FabricationLag_100731', 22000, 6010, 3, 0, 'FabricationLag_100731', 0, -1, -1),
(100732, 'FirstConversionMobDemobInstallLag', 'FirstConversionMobDemobInstallLag', 22000, 6010, 3, 0, 'FirstConversionMobDemobInstallLag', 0, -1, -1),
(123400, 'Column123400', 'Column123400', 13000, 4010, 3, 0, 'Column123400', 0, -1, -1);
CREATE TABLE DataItem123400 (LookUpRowID INT, [DesignDuration_100713] DOUBLE, [EquipmentDuration_100714] DOUBLE, [MaterialsDuration_100715] DOUBLE, [FabricationDuration_100716] DOUBLE, [MobDemobInstall] DOUBLE, [DesignLag_100718] DOUBLE, [EquipmentLag_100719] DOUBLE, [MaterialsLag_100720] DOUBLE, [FabricationLag_100721] DOUBLE, [MobDemobInstallLag] DOUBLE, [DesignDuration_100723] DOUBLE, [EquipmentDuration_100724] DOUBLE, [MaterialsDuration_100725] DOUBLE, [FabricationDuration_100726] DOUBLE, [FirstConversionMobDemobInstall] DOUBLE, [DesignLag_100728] DOUBLE, [EquipmentLag_100729] DOUBLE, [MaterialsLag_100730] DOUBLE, [FabricationLag_100731] DOUBLE, [FirstConversionMobDemobInstallLag] DOUBLE, [Column123400] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO DataItem123400 VALUES
(1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, NULL, NULL, NULL),
(2, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1000000, 0, NULL, NULL, NULL);
CREATE TABLE DataItem123600Meta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO DataItem123600Meta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100713, 'DesignDuration_100713', 'DesignDuration_100713', 22000, 6010, 3, 0, 'DesignDuration_100713', 0, -1, -1),
(100714, 'EquipmentDuration_100714', 'EquipmentDuration_100714', 22000, 6010, 3, 0, 'EquipmentDuration_100714', 0, -1, -1),
(100715, 'MaterialsDuration_100715', 'MaterialsDuration_100715', 22000, 6010, 3, 0, 'MaterialsDuration_100715', 0, -1, -1),
(100716, 'FabricationDuration_100716', 'FabricationDuration_100716', 22000, 6010, 3, 0, 'FabricationDuration_100716', 0, -1, -1),
(100717, 'MobDemobInstall', 'MobDemobInstall', 22000, 6010, 3, 0, 'MobDemobInstall', 0, -1, -1),
(100718, 'DesignLag_100718', 'DesignLag_100718', 22000, 6010, 3, 0, 'DesignLag_100718', 0, -1, -1),
(100719, 'EquipmentLag_100719', 'EquipmentLag_100719', 22000, 6010, 3, 0, 'EquipmentLag_100719', 0, -1, -1),
(100720, 'MaterialsLag_100720', 'MaterialsLag_100720', 22000, 6010, 3, 0, 'MaterialsLag_100720', 0, -1, -1),
(100721, 'FabricationLag_100721', 'FabricationLag_100721', 22000, 6010, 3, 0, 'FabricationLag_100721', 0, -1, -1),
(100722, 'MobDemobInstallLag', 'MobDemobInstallLag', 22000, 6010, 3, 0, 'MobDemobInstallLag', 0, -1, -1),
(100723, 'DesignDuration_100723', 'DesignDuration_100723', 22000, 6010, 3, 0, 'DesignDuration_100723', 0, -1, -1),
(100724, 'EquipmentDuration_100724', 'EquipmentDuration_100724', 22000, 6010, 3, 0, 'EquipmentDuration_100724', 0, -1, -1),
(100725, 'MaterialsDuration_100725', 'MaterialsDuration_100725', 22000, 6010, 3, 0, 'MaterialsDuration_100725', 0, -1, -1),
(100726, 'FabricationDuration_100726', 'FabricationDuration_100726', 22000, 6010, 3, 0, 'FabricationDuration_100726', 0, -1, -1),
(100727, 'FirstConversionMobDemobInstall', 'FirstConversionMobDemobInstall', 22000, 6010, 3, 0, 'FirstConversionMobDemobInstall', 0, -1, -1),
(100728, 'DesignLag_100728', 'DesignLag_100728', 22000, 6010, 3, 0, 'DesignLag_100728', 0, -1, -1),
(100729, 'EquipmentLag_100729', 'EquipmentLag_100729', 22000, 6010, 3, 0, 'EquipmentLag_100729', 0, -1, -1),
(100730, 'MaterialsLag_100730', 'MaterialsLag_100730', 22000, 6010, 3, 0, 'MaterialsLag_100730', 0, -1, -1),
(100731, 'FabricationLag_100731', 'FabricationLag_100731', 22000, 6010, 3, 0, 'FabricationLag_100731', 0, -1, -1),
(100732, 'FirstConversionMobDemobInstallLag', 'FirstConversionMobDemobInstallLag', 22000, 6010, 3, 0, 'FirstConversionMobDemobInstallLag', 0, -1, -1),
(123600, 'Column123600', 'Column123600', 0, 0, 3, 0, 'Column123600', 0, -1, -1);
CREATE TABLE DataItem123600 (LookUpRowID INT, [DesignDuration_100713] DOUBLE, [EquipmentDuration_100714] DOUBLE, [MaterialsDuration_100715] DOUBLE, [FabricationDuration_100716] DOUBLE, [MobDemobInstall] DOUBLE, [DesignLag_100718] DOUBLE, [EquipmentLag_100719] DOUBLE, [MaterialsLag_100720] DOUBLE, [FabricationLag_100721] DOUBLE, [MobDemobInstallLag] DOUBLE, [DesignDuration_100723] DOUBLE, [EquipmentDuration_100724] DOUBLE, [MaterialsDuration_100725] DOUBLE, [FabricationDuration_100726] DOUBLE, [FirstConversionMobDemobInstall] DOUBLE, [DesignLag_100728] DOUBLE, [EquipmentLag_100729] DOUBLE, [MaterialsLag_100730] DOUBLE, [FabricationLag_100731] DOUBLE, [FirstConversionMobDemobInstallLag] DOUBLE, [Column123600] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO DataItem123600 VALUES
(1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, NULL, NULL, NULL),
(2, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1000000, 0, NULL, NULL, NULL);
CREATE TABLE DataItem131000Meta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO DataItem131000Meta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(131002, 'Column131002', 'Column131002', 0, 0, 3, 0, 'Column131002', 0, -1, -1),
(131003, 'Column131003', 'Column131003', 0, 0, 3, 0, 'Column131003', 0, -1, -1),
(131004, 'Column131004', 'Column131004', 0, 0, 3, 0, 'Column131004', 0, -1, -1);
CREATE TABLE DataItem131000 (LookUpRowID INT, [Column131002] DOUBLE, [Column131003] DOUBLE, [Column131004] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO DataItem131000 VALUES
(1, 1, 0, 1, 0, NULL, NULL, NULL),
(2, 1, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE DataItem300100Meta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO DataItem300100Meta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(5030101, 'diameterColumn_5030101', 'diameterColumn_5030101', 1000, 1070, 3, 0, 'diameterColumn_5030101', 0, -1, -1),
(5030110, 'diameterColumn_5030110', 'diameterColumn_5030110', 1000, 1070, 3, 0, 'diameterColumn_5030110', 0, -1, -1),
(5030111, 'lowerDepthColumn_5030111', 'lowerDepthColumn_5030111', 48000, 27010, 3, 0, 'lowerDepthColumn_5030111', 0, -1, -1),
(5030115, 'diameterColumn_5030115', 'diameterColumn_5030115', 1000, 1070, 3, 0, 'diameterColumn_5030115', 0, -1, -1),
(5030120, 'lowerDepthColumn_5030120', 'lowerDepthColumn_5030120', 48000, 27010, 3, 0, 'lowerDepthColumn_5030120', 0, -1, -1),
(5030121, 'lowerDepthColumn_5030121', 'lowerDepthColumn_5030121', 48000, 27010, 3, 0, 'lowerDepthColumn_5030121', 0, -1, -1),
(5030125, 'lowerDepthColumn_5030125', 'lowerDepthColumn_5030125', 48000, 27010, 3, 0, 'lowerDepthColumn_5030125', 0, -1, -1),
(5030130, 'lowerDepthColumn_5030130', 'lowerDepthColumn_5030130', 48000, 27010, 3, 0, 'lowerDepthColumn_5030130', 0, -1, -1),
(5030131, 'lowerDepthColumn_5030131', 'lowerDepthColumn_5030131', 48000, 27010, 3, 0, 'lowerDepthColumn_5030131', 0, -1, -1),
(5030135, 'lowerDepthColumn_5030135', 'lowerDepthColumn_5030135', 48000, 27010, 3, 0, 'lowerDepthColumn_5030135', 0, -1, -1),
(5030136, 'diameterColumn_5030136', 'diameterColumn_5030136', 1000, 1070, 3, 0, 'diameterColumn_5030136', 0, -1, -1),
(5030140, 'lowerDepthColumn_5030140', 'lowerDepthColumn_5030140', 48000, 27010, 3, 0, 'lowerDepthColumn_5030140', 0, -1, -1),
(5030141, 'lowerDepthColumn_5030141', 'lowerDepthColumn_5030141', 48000, 27010, 3, 0, 'lowerDepthColumn_5030141', 0, -1, -1),
(5030145, 'lowerDepthColumn_5030145', 'lowerDepthColumn_5030145', 48000, 27010, 3, 0, 'lowerDepthColumn_5030145', 0, -1, -1),
(5030146, 'lowerDepthColumn_5030146', 'lowerDepthColumn_5030146', 48000, 27010, 3, 0, 'lowerDepthColumn_5030146', 0, -1, -1),
(5030150, 'lowerDepthColumn_5030150', 'lowerDepthColumn_5030150', 48000, 27010, 3, 0, 'lowerDepthColumn_5030150', 0, -1, -1),
(5030151, 'lowerDepthColumn_5030151', 'lowerDepthColumn_5030151', 48000, 27010, 3, 0, 'lowerDepthColumn_5030151', 0, -1, -1),
(5030155, 'lowerDepthColumn_5030155', 'lowerDepthColumn_5030155', 48000, 27010, 3, 0, 'lowerDepthColumn_5030155', 0, -1, -1),
(5030156, 'lowerDepthColumn_5030156', 'lowerDepthColumn_5030156', 48000, 27010, 3, 0, 'lowerDepthColumn_5030156', 0, -1, -1),
(5030160, 'lowerDepthColumn_5030160', 'lowerDepthColumn_5030160', 48000, 27010, 3, 0, 'lowerDepthColumn_5030160', 0, -1, -1),
(5030161, 'lowerDepthColumn_5030161', 'lowerDepthColumn_5030161', 48000, 27010, 3, 0, 'lowerDepthColumn_5030161', 0, -1, -1),
(5030165, 'lowerDepthColumn_5030165', 'lowerDepthColumn_5030165', 48000, 27010, 3, 0, 'lowerDepthColumn_5030165', 0, -1, -1),
(5030166, 'lowerDepthColumn_5030166', 'lowerDepthColumn_5030166', 48000, 27010, 3, 0, 'lowerDepthColumn_5030166', 0, -1, -1),
(5030170, 'lowerDepthColumn_5030170', 'lowerDepthColumn_5030170', 48000, 27010, 3, 0, 'lowerDepthColumn_5030170', 0, -1, -1),
(5030171, 'lowerDepthColumn_5030171', 'lowerDepthColumn_5030171', 48000, 27010, 3, 0, 'lowerDepthColumn_5030171', 0, -1, -1),
(5030175, 'lowerDepthColumn_5030175', 'lowerDepthColumn_5030175', 48000, 27010, 3, 0, 'lowerDepthColumn_5030175', 0, -1, -1),
(5030176, 'lowerDepthColumn_5030176', 'lowerDepthColumn_5030176', 48000, 27010, 3, 0, 'lowerDepthColumn_5030176', 0, -1, -1),
(5030180, 'lowerDepthColumn_5030180', 'lowerDepthColumn_5030180', 48000, 27010, 3, 0, 'lowerDepthColumn_5030180', 0, -1, -1),
(5030181, 'lowerDepthColumn_5030181', 'lowerDepthColumn_5030181', 48000, 27010, 3, 0, 'lowerDepthColumn_5030181', 0, -1, -1),
(5030185, 'lowerDepthColumn_5030185', 'lowerDepthColumn_5030185', 48000, 27010, 3, 0, 'lowerDepthColumn_5030185', 0, -1, -1),
(5030186, 'lowerDepthColumn_5030186', 'lowerDepthColumn_5030186', 48000, 27010, 3, 0, 'lowerDepthColumn_5030186', 0, -1, -1),
(5030190, 'lowerDepthColumn_5030190', 'lowerDepthColumn_5030190', 48000, 27010, 3, 0, 'lowerDepthColumn_5030190', 0, -1, -1),
(5030191, 'upperDepthColumn_5030191', 'upperDepthColumn_5030191', 48000, 27010, 3, 0, 'upperDepthColumn_5030191', 0, -1, -1),
(5030195, 'lowerDepthColumn_5030195', 'lowerDepthColumn_5030195', 48000, 27010, 3, 0, 'lowerDepthColumn_5030195', 0, -1, -1),
(5030196, 'lowerDepthColumn_5030196', 'lowerDepthColumn_5030196', 48000, 27010, 3, 0, 'lowerDepthColumn_5030196', 0, -1, -1),
(5030200, 'upperDepthColumn_5030200', 'upperDepthColumn_5030200', 48000, 27010, 3, 0, 'upperDepthColumn_5030200', 0, -1, -1),
(5030205, 'upperDepthColumn_5030205', 'upperDepthColumn_5030205', 48000, 27010, 3, 0, 'upperDepthColumn_5030205', 0, -1, -1),
(5030206, 'lowerDepthColumn_5030206', 'lowerDepthColumn_5030206', 48000, 27010, 3, 0, 'lowerDepthColumn_5030206', 0, -1, -1),
(5030216, 'lowerDepthColumn_5030216', 'lowerDepthColumn_5030216', 48000, 27010, 3, 0, 'lowerDepthColumn_5030216', 0, -1, -1),
(5030217, 'diameterColumn_5030217', 'diameterColumn_5030217', 1000, 1070, 3, 0, 'diameterColumn_5030217', 0, -1, -1),
(5030226, 'upperDepthColumn_5030226', 'upperDepthColumn_5030226', 48000, 27010, 3, 0, 'upperDepthColumn_5030226', 0, -1, -1),
(5030227, 'lowerDepthColumn_5030227', 'lowerDepthColumn_5030227', 48000, 27010, 3, 0, 'lowerDepthColumn_5030227', 0, -1, -1),
(5030237, 'lowerDepthColumn_5030237', 'lowerDepthColumn_5030237', 48000, 27010, 3, 0, 'lowerDepthColumn_5030237', 0, -1, -1),
(5030247, 'lowerDepthColumn_5030247', 'lowerDepthColumn_5030247', 48000, 27010, 3, 0, 'lowerDepthColumn_5030247', 0, -1, -1),
(5030257, 'lowerDepthColumn_5030257', 'lowerDepthColumn_5030257', 48000, 27010, 3, 0, 'lowerDepthColumn_5030257', 0, -1, -1),
(5030267, 'lowerDepthColumn_5030267', 'lowerDepthColumn_5030267', 48000, 27010, 3, 0, 'lowerDepthColumn_5030267', 0, -1, -1),
(5030277, 'lowerDepthColumn_5030277', 'lowerDepthColumn_5030277', 48000, 27010, 3, 0, 'lowerDepthColumn_5030277', 0, -1, -1),
(5030287, 'lowerDepthColumn_5030287', 'lowerDepthColumn_5030287', 48000, 27010, 3, 0, 'lowerDepthColumn_5030287', 0, -1, -1),
(5030297, 'lowerDepthColumn_5030297', 'lowerDepthColumn_5030297', 48000, 27010, 3, 0, 'lowerDepthColumn_5030297', 0, -1, -1),
(5030307, 'upperDepthColumn_5030307', 'upperDepthColumn_5030307', 48000, 27010, 3, 0, 'upperDepthColumn_5030307', 0, -1, -1);
CREATE TABLE DataItem300100 (LookUpRowID INT, [diameterColumn_5030101] DOUBLE, [diameterColumn_5030110] DOUBLE, [lowerDepthColumn_5030111] DOUBLE, [diameterColumn_5030115] DOUBLE, [lowerDepthColumn_5030120] DOUBLE, [lowerDepthColumn_5030121] DOUBLE, [lowerDepthColumn_5030125] DOUBLE, [lowerDepthColumn_5030130] DOUBLE, [lowerDepthColumn_5030131] DOUBLE, [lowerDepthColumn_5030135] DOUBLE, [diameterColumn_5030136] DOUBLE, [lowerDepthColumn_5030140] DOUBLE, [lowerDepthColumn_5030141] DOUBLE, [lowerDepthColumn_5030145] DOUBLE, [lowerDepthColumn_5030146] DOUBLE, [lowerDepthColumn_5030150] DOUBLE, [lowerDepthColumn_5030151] DOUBLE, [lowerDepthColumn_5030155] DOUBLE, [lowerDepthColumn_5030156] DOUBLE, [lowerDepthColumn_5030160] DOUBLE, [lowerDepthColumn_5030161] DOUBLE, [lowerDepthColumn_5030165] DOUBLE, [lowerDepthColumn_5030166] DOUBLE, [lowerDepthColumn_5030170] DOUBLE, [lowerDepthColumn_5030171] DOUBLE, [lowerDepthColumn_5030175] DOUBLE, [lowerDepthColumn_5030176] DOUBLE, [lowerDepthColumn_5030180] DOUBLE, [lowerDepthColumn_5030181] DOUBLE, [lowerDepthColumn_5030185] DOUBLE, [lowerDepthColumn_5030186] DOUBLE, [lowerDepthColumn_5030190] DOUBLE, [upperDepthColumn_5030191] DOUBLE, [lowerDepthColumn_5030195] DOUBLE, [lowerDepthColumn_5030196] DOUBLE, [upperDepthColumn_5030200] DOUBLE, [upperDepthColumn_5030205] DOUBLE, [lowerDepthColumn_5030206] DOUBLE, [lowerDepthColumn_5030216] DOUBLE, [diameterColumn_5030217] DOUBLE, [upperDepthColumn_5030226] DOUBLE, [lowerDepthColumn_5030227] DOUBLE, [lowerDepthColumn_5030237] DOUBLE, [lowerDepthColumn_5030247] DOUBLE, [lowerDepthColumn_5030257] DOUBLE, [lowerDepthColumn_5030267] DOUBLE, [lowerDepthColumn_5030277] DOUBLE, [lowerDepthColumn_5030287] DOUBLE, [lowerDepthColumn_5030297] DOUBLE, [upperDepthColumn_5030307] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO DataItem300100 VALUES
(1, 0, 0, 1, 0, 1, 1, 1, 1, 1, 1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1000000, 1, 1000000, 1, 1, 1, 1, 1, 1, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE DataItem300200Meta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO DataItem300200Meta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(5030101, 'diameterColumn_5030101', 'diameterColumn_5030101', 1000, 1070, 3, 0, 'diameterColumn_5030101', 0, -1, -1),
(5030110, 'diameterColumn_5030110', 'diameterColumn_5030110', 1000, 1070, 3, 0, 'diameterColumn_5030110', 0, -1, -1),
(5030111, 'lowerDepthColumn_5030111', 'lowerDepthColumn_5030111', 48000, 27010, 3, 0, 'lowerDepthColumn_5030111', 0, -1, -1),
(5030115, 'diameterColumn_5030115', 'diameterColumn_5030115', 1000, 1070, 3, 0, 'diameterColumn_5030115', 0, -1, -1),
(5030120, 'lowerDepthColumn_5030120', 'lowerDepthColumn_5030120', 48000, 27010, 3, 0, 'lowerDepthColumn_5030120', 0, -1, -1),
(5030121, 'lowerDepthColumn_5030121', 'lowerDepthColumn_5030121', 48000, 27010, 3, 0, 'lowerDepthColumn_5030121', 0, -1, -1),
(5030125, 'lowerDepthColumn_5030125', 'lowerDepthColumn_5030125', 48000, 27010, 3, 0, 'lowerDepthColumn_5030125', 0, -1, -1),
(5030130, 'lowerDepthColumn_5030130', 'lowerDepthColumn_5030130', 48000, 27010, 3, 0, 'lowerDepthColumn_5030130', 0, -1, -1),
(5030131, 'lowerDepthColumn_5030131', 'lowerDepthColumn_5030131', 48000, 27010, 3, 0, 'lowerDepthColumn_5030131', 0, -1, -1),
(5030135, 'lowerDepthColumn_5030135', 'lowerDepthColumn_5030135', 48000, 27010, 3, 0, 'lowerDepthColumn_5030135', 0, -1, -1),
(5030136, 'diameterColumn_5030136', 'diameterColumn_5030136', 1000, 1070, 3, 0, 'diameterColumn_5030136', 0, -1, -1),
(5030140, 'lowerDepthColumn_5030140', 'lowerDepthColumn_5030140', 48000, 27010, 3, 0, 'lowerDepthColumn_5030140', 0, -1, -1),
(5030141, 'lowerDepthColumn_5030141', 'lowerDepthColumn_5030141', 48000, 27010, 3, 0, 'lowerDepthColumn_5030141', 0, -1, -1),
(5030145, 'lowerDepthColumn_5030145', 'lowerDepthColumn_5030145', 48000, 27010, 3, 0, 'lowerDepthColumn_5030145', 0, -1, -1),
(5030146, 'lowerDepthColumn_5030146', 'lowerDepthColumn_5030146', 48000, 27010, 3, 0, 'lowerDepthColumn_5030146', 0, -1, -1),
(5030150, 'lowerDepthColumn_5030150', 'lowerDepthColumn_5030150', 48000, 27010, 3, 0, 'lowerDepthColumn_5030150', 0, -1, -1),
(5030151, 'lowerDepthColumn_5030151', 'lowerDepthColumn_5030151', 48000, 27010, 3, 0, 'lowerDepthColumn_5030151', 0, -1, -1),
(5030155, 'lowerDepthColumn_5030155', 'lowerDepthColumn_5030155', 48000, 27010, 3, 0, 'lowerDepthColumn_5030155', 0, -1, -1),
(5030156, 'lowerDepthColumn_5030156', 'lowerDepthColumn_5030156', 48000, 27010, 3, 0, 'lowerDepthColumn_5030156', 0, -1, -1),
(5030160, 'lowerDepthColumn_5030160', 'lowerDepthColumn_5030160', 48000, 27010, 3, 0, 'lowerDepthColumn_5030160', 0, -1, -1),
(5030161, 'lowerDepthColumn_5030161', 'lowerDepthColumn_5030161', 48000, 27010, 3, 0, 'lowerDepthColumn_5030161', 0, -1, -1),
(5030165, 'lowerDepthColumn_5030165', 'lowerDepthColumn_5030165', 48000, 27010, 3, 0, 'lowerDepthColumn_5030165', 0, -1, -1),
(5030166, 'lowerDepthColumn_5030166', 'lowerDepthColumn_5030166', 48000, 27010, 3, 0, 'lowerDepthColumn_5030166', 0, -1, -1),
(5030170, 'lowerDepthColumn_5030170', 'lowerDepthColumn_5030170', 48000, 27010, 3, 0, 'lowerDepthColumn_5030170', 0, -1, -1),
(5030171, 'lowerDepthColumn_5030171', 'lowerDepthColumn_5030171', 48000, 27010, 3, 0, 'lowerDepthColumn_5030171', 0, -1, -1),
(5030175, 'lowerDepthColumn_5030175', 'lowerDepthColumn_5030175', 48000, 27010, 3, 0, 'lowerDepthColumn_5030175', 0, -1, -1),
(5030176, 'lowerDepthColumn_5030176', 'lowerDepthColumn_5030176', 48000, 27010, 3, 0, 'lowerDepthColumn_5030176', 0, -1, -1),
(5030180, 'lowerDepthColumn_5030180', 'lowerDepthColumn_5030180', 48000, 27010, 3, 0, 'lowerDepthColumn_5030180', 0, -1, -1),
(5030181, 'lowerDepthColumn_5030181', 'lowerDepthColumn_5030181', 48000, 27010, 3, 0, 'lowerDepthColumn_5030181', 0, -1, -1),
(5030185, 'lowerDepthColumn_5030185', 'lowerDepthColumn_5030185', 48000, 27010, 3, 0, 'lowerDepthColumn_5030185', 0, -1, -1),
(5030186, 'lowerDepthColumn_5030186', 'lowerDepthColumn_5030186', 48000, 27010, 3, 0, 'lowerDepthColumn_5030186', 0, -1, -1),
(5030190, 'lowerDepthColumn_5030190', 'lowerDepthColumn_5030190', 48000, 27010, 3, 0, 'lowerDepthColumn_5030190', 0, -1, -1),
(5030191, 'upperDepthColumn_5030191', 'upperDepthColumn_5030191', 48000, 27010, 3, 0, 'upperDepthColumn_5030191', 0, -1, -1),
(5030195, 'lowerDepthColumn_5030195', 'lowerDepthColumn_5030195', 48000, 27010, 3, 0, 'lowerDepthColumn_5030195', 0, -1, -1),
(5030196, 'lowerDepthColumn_5030196', 'lowerDepthColumn_5030196', 48000, 27010, 3, 0, 'lowerDepthColumn_5030196', 0, -1, -1),
(5030200, 'upperDepthColumn_5030200', 'upperDepthColumn_5030200', 48000, 27010, 3, 0, 'upperDepthColumn_5030200', 0, -1, -1),
(5030205, 'upperDepthColumn_5030205', 'upperDepthColumn_5030205', 48000, 27010, 3, 0, 'upperDepthColumn_5030205', 0, -1, -1),
(5030206, 'lowerDepthColumn_5030206', 'lowerDepthColumn_5030206', 48000, 27010, 3, 0, 'lowerDepthColumn_5030206', 0, -1, -1),
(5030216, 'lowerDepthColumn_5030216', 'lowerDepthColumn_5030216', 48000, 27010, 3, 0, 'lowerDepthColumn_5030216', 0, -1, -1),
(5030217, 'diameterColumn_5030217', 'diameterColumn_5030217', 1000, 1070, 3, 0, 'diameterColumn_5030217', 0, -1, -1),
(5030226, 'upperDepthColumn_5030226', 'upperDepthColumn_5030226', 48000, 27010, 3, 0, 'upperDepthColumn_5030226', 0, -1, -1),
(5030227, 'lowerDepthColumn_5030227', 'lowerDepthColumn_5030227', 48000, 27010, 3, 0, 'lowerDepthColumn_5030227', 0, -1, -1),
(5030237, 'lowerDepthColumn_5030237', 'lowerDepthColumn_5030237', 48000, 27010, 3, 0, 'lowerDepthColumn_5030237', 0, -1, -1),
(5030247, 'lowerDepthColumn_5030247', 'lowerDepthColumn_5030247', 48000, 27010, 3, 0, 'lowerDepthColumn_5030247', 0, -1, -1),
(5030257, 'lowerDepthColumn_5030257', 'lowerDepthColumn_5030257', 48000, 27010, 3, 0, 'lowerDepthColumn_5030257', 0, -1, -1),
(5030267, 'lowerDepthColumn_5030267', 'lowerDepthColumn_5030267', 48000, 27010, 3, 0, 'lowerDepthColumn_5030267', 0, -1, -1),
(5030277, 'lowerDepthColumn_5030277', 'lowerDepthColumn_5030277', 48000, 27010, 3, 0, 'lowerDepthColumn_5030277', 0, -1, -1),
(5030287, 'lowerDepthColumn_5030287', 'lowerDepthColumn_5030287', 48000, 27010, 3, 0, 'lowerDepthColumn_5030287', 0, -1, -1),
(5030297, 'lowerDepthColumn_5030297', 'lowerDepthColumn_5030297', 48000, 27010, 3, 0, 'lowerDepthColumn_5030297', 0, -1, -1),
(5030307, 'upperDepthColumn_5030307', 'upperDepthColumn_5030307', 48000, 27010, 3, 0, 'upperDepthColumn_5030307', 0, -1, -1);
CREATE TABLE DataItem300200 (LookUpRowID INT, [diameterColumn_5030101] DOUBLE, [diameterColumn_5030110] DOUBLE, [lowerDepthColumn_5030111] DOUBLE, [diameterColumn_5030115] DOUBLE, [lowerDepthColumn_5030120] DOUBLE, [lowerDepthColumn_5030121] DOUBLE, [lowerDepthColumn_5030125] DOUBLE, [lowerDepthColumn_5030130] DOUBLE, [lowerDepthColumn_5030131] DOUBLE, [lowerDepthColumn_5030135] DOUBLE, [diameterColumn_5030136] DOUBLE, [lowerDepthColumn_5030140] DOUBLE, [lowerDepthColumn_5030141] DOUBLE, [lowerDepthColumn_5030145] DOUBLE, [lowerDepthColumn_5030146] DOUBLE, [lowerDepthColumn_5030150] DOUBLE, [lowerDepthColumn_5030151] DOUBLE, [lowerDepthColumn_5030155] DOUBLE, [lowerDepthColumn_5030156] DOUBLE, [lowerDepthColumn_5030160] DOUBLE, [lowerDepthColumn_5030161] DOUBLE, [lowerDepthColumn_5030165] DOUBLE, [lowerDepthColumn_5030166] DOUBLE, [lowerDepthColumn_5030170] DOUBLE, [lowerDepthColumn_5030171] DOUBLE, [lowerDepthColumn_5030175] DOUBLE, [lowerDepthColumn_5030176] DOUBLE, [lowerDepthColumn_5030180] DOUBLE, [lowerDepthColumn_5030181] DOUBLE, [lowerDepthColumn_5030185] DOUBLE, [lowerDepthColumn_5030186] DOUBLE, [lowerDepthColumn_5030190] DOUBLE, [upperDepthColumn_5030191] DOUBLE, [lowerDepthColumn_5030195] DOUBLE, [lowerDepthColumn_5030196] DOUBLE, [upperDepthColumn_5030200] DOUBLE, [upperDepthColumn_5030205] DOUBLE, [lowerDepthColumn_5030206] DOUBLE, [lowerDepthColumn_5030216] DOUBLE, [diameterColumn_5030217] DOUBLE, [upperDepthColumn_5030226] DOUBLE, [lowerDepthColumn_5030227] DOUBLE, [lowerDepthColumn_5030237] DOUBLE, [lowerDepthColumn_5030247] DOUBLE, [lowerDepthColumn_5030257] DOUBLE, [lowerDepthColumn_5030267] DOUBLE, [lowerDepthColumn_5030277] DOUBLE, [lowerDepthColumn_5030287] DOUBLE, [lowerDepthColumn_5030297] DOUBLE, [upperDepthColumn_5030307] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO DataItem300200 VALUES
(1, 0, 0, 1, 0, 1, 1, 1, 1, 1, 1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1000000, 1, 1000000, 1, 1, 1, 1, 1, 1, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE DataItem300300Meta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO DataItem300300Meta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(5030101, 'diameterColumn_5030101', 'diameterColumn_5030101', 1000, 1070, 3, 0, 'diameterColumn_5030101', 0, -1, -1),
(5030110, 'diameterColumn_5030110', 'diameterColumn_5030110', 1000, 1070, 3, 0, 'diameterColumn_5030110', 0, -1, -1),
(5030111, 'lowerDepthColumn_5030111', 'lowerDepthColumn_5030111', 48000, 27010, 3, 0, 'lowerDepthColumn_5030111', 0, -1, -1),
(5030115, 'diameterColumn_5030115', 'diameterColumn_5030115', 1000, 1070, 3, 0, 'diameterColumn_5030115', 0, -1, -1),
(5030120, 'lowerDepthColumn_5030120', 'lowerDepthColumn_5030120', 48000, 27010, 3, 0, 'lowerDepthColumn_5030120', 0, -1, -1),
(5030121, 'lowerDepthColumn_5030121', 'lowerDepthColumn_5030121', 48000, 27010, 3, 0, 'lowerDepthColumn_5030121', 0, -1, -1),
(5030125, 'lowerDepthColumn_5030125', 'lowerDepthColumn_5030125', 48000, 27010, 3, 0, 'lowerDepthColumn_5030125', 0, -1, -1),
(5030130, 'lowerDepthColumn_5030130', 'lowerDepthColumn_5030130', 48000, 27010, 3, 0, 'lowerDepthColumn_5030130', 0, -1, -1),
(5030131, 'lowerDepthColumn_5030131', 'lowerDepthColumn_5030131', 48000, 27010, 3, 0, 'lowerDepthColumn_5030131', 0, -1, -1),
(5030135, 'lowerDepthColumn_5030135', 'lowerDepthColumn_5030135', 48000, 27010, 3, 0, 'lowerDepthColumn_5030135', 0, -1, -1),
(5030136, 'diameterColumn_5030136', 'diameterColumn_5030136', 1000, 1070, 3, 0, 'diameterColumn_5030136', 0, -1, -1),
(5030140, 'lowerDepthColumn_5030140', 'lowerDepthColumn_5030140', 48000, 27010, 3, 0, 'lowerDepthColumn_5030140', 0, -1, -1),
(5030141, 'lowerDepthColumn_5030141', 'lowerDepthColumn_5030141', 48000, 27010, 3, 0, 'lowerDepthColumn_5030141', 0, -1, -1),
(5030145, 'lowerDepthColumn_5030145', 'lowerDepthColumn_5030145', 48000, 27010, 3, 0, 'lowerDepthColumn_5030145', 0, -1, -1),
(5030146, 'lowerDepthColumn_5030146', 'lowerDepthColumn_5030146', 48000, 27010, 3, 0, 'lowerDepthColumn_5030146', 0, -1, -1),
(5030150, 'lowerDepthColumn_5030150', 'lowerDepthColumn_5030150', 48000, 27010, 3, 0, 'lowerDepthColumn_5030150', 0, -1, -1),
(5030151, 'lowerDepthColumn_5030151', 'lowerDepthColumn_5030151', 48000, 27010, 3, 0, 'lowerDepthColumn_5030151', 0, -1, -1),
(5030155, 'lowerDepthColumn_5030155', 'lowerDepthColumn_5030155', 48000, 27010, 3, 0, 'lowerDepthColumn_5030155', 0, -1, -1),
(5030156, 'lowerDepthColumn_5030156', 'lowerDepthColumn_5030156', 48000, 27010, 3, 0, 'lowerDepthColumn_5030156', 0, -1, -1),
(5030160, 'lowerDepthColumn_5030160', 'lowerDepthColumn_5030160', 48000, 27010, 3, 0, 'lowerDepthColumn_5030160', 0, -1, -1),
(5030161, 'lowerDepthColumn_5030161', 'lowerDepthColumn_5030161', 48000, 27010, 3, 0, 'lowerDepthColumn_5030161', 0, -1, -1),
(5030165, 'lowerDepthColumn_5030165', 'lowerDepthColumn_5030165', 48000, 27010, 3, 0, 'lowerDepthColumn_5030165', 0, -1, -1),
(5030166, 'lowerDepthColumn_5030166', 'lowerDepthColumn_5030166', 48000, 27010, 3, 0, 'lowerDepthColumn_5030166', 0, -1, -1),
(5030170, 'lowerDepthColumn_5030170', 'lowerDepthColumn_5030170', 48000, 27010, 3, 0, 'lowerDepthColumn_5030170', 0, -1, -1),
(5030171, 'lowerDepthColumn_5030171', 'lowerDepthColumn_5030171', 48000, 27010, 3, 0, 'lowerDepthColumn_5030171', 0, -1, -1),
(5030175, 'lowerDepthColumn_5030175', 'lowerDepthColumn_5030175', 48000, 27010, 3, 0, 'lowerDepthColumn_5030175', 0, -1, -1),
(5030176, 'lowerDepthColumn_5030176', 'lowerDepthColumn_5030176', 48000, 27010, 3, 0, 'lowerDepthColumn_5030176', 0, -1, -1),
(5030180, 'lowerDepthColumn_5030180', 'lowerDepthColumn_5030180', 48000, 27010, 3, 0, 'lowerDepthColumn_5030180', 0, -1, -1),
(5030181, 'lowerDepthColumn_5030181', 'lowerDepthColumn_5030181', 48000, 27010, 3, 0, 'lowerDepthColumn_5030181', 0, -1, -1),
(5030185, 'lowerDepthColumn_5030185', 'lowerDepthColumn_5030185', 48000, 27010, 3, 0, 'lowerDepthColumn_5030185', 0, -1, -1),
(5030186, 'lowerDepthColumn_5030186', 'lowerDepthColumn_5030186', 48000, 27010, 3, 0, 'lowerDepthColumn_5030186', 0, -1, -1),
(5030190, 'lowerDepthColumn_5030190', 'lowerDepthColumn_5030190', 48000, 27010, 3, 0, 'lowerDepthColumn_5030190', 0, -1, -1),
(5030191, 'upperDepthColumn_5030191', 'upperDepthColumn_5030191', 48000, 27010, 3, 0, 'upperDepthColumn_5030191', 0, -1, -1),
(5030195, 'lowerDepthColumn_5030195', 'lowerDepthColumn_5030195', 48000, 27010, 3, 0, 'lowerDepthColumn_5030195', 0, -1, -1),
(5030196, 'lowerDepthColumn_5030196', 'lowerDepthColumn_5030196', 48000, 27010, 3, 0, 'lowerDepthColumn_5030196', 0, -1, -1),
(5030200, 'upperDepthColumn_5030200', 'upperDepthColumn_5030200', 48000, 27010, 3, 0, 'upperDepthColumn_5030200', 0, -1, -1),
(5030205, 'upperDepthColumn_5030205', 'upperDepthColumn_5030205', 48000, 27010, 3, 0, 'upperDepthColumn_5030205', 0, -1, -1),
(5030206, 'lowerDepthColumn_5030206', 'lowerDepthColumn_5030206', 48000, 27010, 3, 0, 'lowerDepthColumn_5030206', 0, -1, -1),
(5030216, 'lowerDepthColumn_5030216', 'lowerDepthColumn_5030216', 48000, 27010, 3, 0, 'lowerDepthColumn_5030216', 0, -1, -1),
(5030217, 'diameterColumn_5030217', 'diameterColumn_5030217', 1000, 1070, 3, 0, 'diameterColumn_5030217', 0, -1, -1),
(5030226, 'upperDepthColumn_5030226', 'upperDepthColumn_5030226', 48000, 27010, 3, 0, 'upperDepthColumn_5030226', 0, -1, -1),
(5030227, 'lowerDepthColumn_5030227', 'lowerDepthColumn_5030227', 48000, 27010, 3, 0, 'lowerDepthColumn_5030227', 0, -1, -1),
(5030237, 'lowerDepthColumn_5030237', 'lowerDepthColumn_5030237', 48000, 27010, 3, 0, 'lowerDepthColumn_5030237', 0, -1, -1),
(5030247, 'lowerDepthColumn_5030247', 'lowerDepthColumn_5030247', 48000, 27010, 3, 0, 'lowerDepthColumn_5030247', 0, -1, -1),
(5030257, 'lowerDepthColumn_5030257', 'lowerDepthColumn_5030257', 48000, 27010, 3, 0, 'lowerDepthColumn_5030257', 0, -1, -1),
(5030267, 'lowerDepthColumn_5030267', 'lowerDepthColumn_5030267', 48000, 27010, 3, 0, 'lowerDepthColumn_5030267', 0, -1, -1),
(5030277, 'lowerDepthColumn_5030277', 'lowerDepthColumn_5030277', 48000, 27010, 3, 0, 'lowerDepthColumn_5030277', 0, -1, -1),
(5030287, 'lowerDepthColumn_5030287', 'lowerDepthColumn_5030287', 48000, 27010, 3, 0, 'lowerDepthColumn_5030287', 0, -1, -1),
(5030297, 'lowerDepthColumn_5030297', 'lowerDepthColumn_5030297', 48000, 27010, 3, 0, 'lowerDepthColumn_5030297', 0, -1, -1),
(5030307, 'upperDepthColumn_5030307', 'upperDepthColumn_5030307', 48000, 27010, 3, 0, 'upperDepthColumn_5030307', 0, -1, -1);
CREATE TABLE DataItem300300 (LookUpRowID INT, [diameterColumn_5030101] DOUBLE, [diameterColumn_5030110] DOUBLE, [lowerDepthColumn_5030111] DOUBLE, [diameterColumn_5030115] DOUBLE, [lowerDepthColumn_5030120] DOUBLE, [lowerDepthColumn_5030121] DOUBLE, [lowerDepthColumn_5030125] DOUBLE, [lowerDepthColumn_5030130] DOUBLE, [lowerDepthColumn_5030131] DOUBLE, [lowerDepthColumn_5030135] DOUBLE, [diameterColumn_5030136] DOUBLE, [lowerDepthColumn_5030140] DOUBLE, [lowerDepthColumn_5030141] DOUBLE, [lowerDepthColumn_5030145] DOUBLE, [lowerDepthColumn_5030146] DOUBLE, [lowerDepthColumn_5030150] DOUBLE, [lowerDepthColumn_5030151] DOUBLE, [lowerDepthColumn_5030155] DOUBLE, [lowerDepthColumn_5030156] DOUBLE, [lowerDepthColumn_5030160] DOUBLE, [lowerDepthColumn_5030161] DOUBLE, [lowerDepthColumn_5030165] DOUBLE, [lowerDepthColumn_5030166] DOUBLE, [lowerDepthColumn_5030170] DOUBLE, [lowerDepthColumn_5030171] DOUBLE, [lowerDepthColumn_5030175] DOUBLE, [lowerDepthColumn_5030176] DOUBLE, [lowerDepthColumn_5030180] DOUBLE, [lowerDepthColumn_5030181] DOUBLE, [lowerDepthColumn_5030185] DOUBLE, [lowerDepthColumn_5030186] DOUBLE, [lowerDepthColumn_5030190] DOUBLE, [upperDepthColumn_5030191] DOUBLE, [lowerDepthColumn_5030195] DOUBLE, [lowerDepthColumn_5030196] DOUBLE, [upperDepthColumn_5030200] DOUBLE, [upperDepthColumn_5030205] DOUBLE, [lowerDepthColumn_5030206] DOUBLE, [lowerDepthColumn_5030216] DOUBLE, [diameterColumn_5030217] DOUBLE, [upperDepthColumn_5030226] DOUBLE, [lowerDepthColumn_5030227] DOUBLE, [lowerDepthColumn_5030237] DOUBLE, [lowerDepthColumn_5030247] DOUBLE, [lowerDepthColumn_5030257] DOUBLE, [lowerDepthColumn_5030267] DOUBLE, [lowerDepthColumn_5030277] DOUBLE, [lowerDepthColumn_5030287] DOUBLE, [lowerDepthColumn_5030297] DOUBLE, [upperDepthColumn_5030307] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO DataItem300300 VALUES
(1, 0, 0, 1, 0, 1, 1, 1, 1, 1, 1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1000000, 1, 1000000, 1, 1, 1, 1, 1, 1, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE DataItem300400Meta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO DataItem300400Meta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(5030101, 'diameterColumn_5030101', 'diameterColumn_5030101', 1000, 1070, 3, 0, 'diameterColumn_5030101', 0, -1, -1),
(5030110, 'diameterColumn_5030110', 'diameterColumn_5030110', 1000, 1070, 3, 0, 'diameterColumn_5030110', 0, -1, -1),
(5030111, 'lowerDepthColumn_5030111', 'lowerDepthColumn_5030111', 48000, 27010, 3, 0, 'lowerDepthColumn_5030111', 0, -1, -1),
(5030115, 'diameterColumn_5030115', 'diameterColumn_5030115', 1000, 1070, 3, 0, 'diameterColumn_5030115', 0, -1, -1),
(5030120, 'lowerDepthColumn_5030120', 'lowerDepthColumn_5030120', 48000, 27010, 3, 0, 'lowerDepthColumn_5030120', 0, -1, -1),
(5030121, 'lowerDepthColumn_5030121', 'lowerDepthColumn_5030121', 48000, 27010, 3, 0, 'lowerDepthColumn_5030121', 0, -1, -1),
(5030125, 'lowerDepthColumn_5030125', 'lowerDepthColumn_5030125', 48000, 27010, 3, 0, 'lowerDepthColumn_5030125', 0, -1, -1),
(5030130, 'lowerDepthColumn_5030130', 'lowerDepthColumn_5030130', 48000, 27010, 3, 0, 'lowerDepthColumn_5030130', 0, -1, -1),
(5030131, 'lowerDepthColumn_5030131', 'lowerDepthColumn_5030131', 48000, 27010, 3, 0, 'lowerDepthColumn_5030131', 0, -1, -1),
(5030135, 'lowerDepthColumn_5030135', 'lowerDepthColumn_5030135', 48000, 27010, 3, 0, 'lowerDepthColumn_5030135', 0, -1, -1),
(5030136, 'diameterColumn_5030136', 'diameterColumn_5030136', 1000, 1070, 3, 0, 'diameterColumn_5030136', 0, -1, -1),
(5030140, 'lowerDepthColumn_5030140', 'lowerDepthColumn_5030140', 48000, 27010, 3, 0, 'lowerDepthColumn_5030140', 0, -1, -1),
(5030141, 'lowerDepthColumn_5030141', 'lowerDepthColumn_5030141', 48000, 27010, 3, 0, 'lowerDepthColumn_5030141', 0, -1, -1),
(5030145, 'lowerDepthColumn_5030145', 'lowerDepthColumn_5030145', 48000, 27010, 3, 0, 'lowerDepthColumn_5030145', 0, -1, -1),
(5030146, 'lowerDepthColumn_5030146', 'lowerDepthColumn_5030146', 48000, 27010, 3, 0, 'lowerDepthColumn_5030146', 0, -1, -1),
(5030150, 'lowerDepthColumn_5030150', 'lowerDepthColumn_5030150', 48000, 27010, 3, 0, 'lowerDepthColumn_5030150', 0, -1, -1),
(5030151, 'lowerDepthColumn_5030151', 'lowerDepthColumn_5030151', 48000, 27010, 3, 0, 'lowerDepthColumn_5030151', 0, -1, -1),
(5030155, 'lowerDepthColumn_5030155', 'lowerDepthColumn_5030155', 48000, 27010, 3, 0, 'lowerDepthColumn_5030155', 0, -1, -1),
(5030156, 'lowerDepthColumn_5030156', 'lowerDepthColumn_5030156', 48000, 27010, 3, 0, 'lowerDepthColumn_5030156', 0, -1, -1),
(5030160, 'lowerDepthColumn_5030160', 'lowerDepthColumn_5030160', 48000, 27010, 3, 0, 'lowerDepthColumn_5030160', 0, -1, -1),
(5030161, 'lowerDepthColumn_5030161', 'lowerDepthColumn_5030161', 48000, 27010, 3, 0, 'lowerDepthColumn_5030161', 0, -1, -1),
(5030165, 'lowerDepthColumn_5030165', 'lowerDepthColumn_5030165', 48000, 27010, 3, 0, 'lowerDepthColumn_5030165', 0, -1, -1),
(5030166, 'lowerDepthColumn_5030166', 'lowerDepthColumn_5030166', 48000, 27010, 3, 0, 'lowerDepthColumn_5030166', 0, -1, -1),
(5030170, 'lowerDepthColumn_5030170', 'lowerDepthColumn_5030170', 48000, 27010, 3, 0, 'lowerDepthColumn_5030170', 0, -1, -1),
(5030171, 'lowerDepthColumn_5030171', 'lowerDepthColumn_5030171', 48000, 27010, 3, 0, 'lowerDepthColumn_5030171', 0, -1, -1),
(5030175, 'lowerDepthColumn_5030175', 'lowerDepthColumn_5030175', 48000, 27010, 3, 0, 'lowerDepthColumn_5030175', 0, -1, -1),
(5030176, 'lowerDepthColumn_5030176', 'lowerDepthColumn_5030176', 48000, 27010, 3, 0, 'lowerDepthColumn_5030176', 0, -1, -1),
(5030180, 'lowerDepthColumn_5030180', 'lowerDepthColumn_5030180', 48000, 27010, 3, 0, 'lowerDepthColumn_5030180', 0, -1, -1),
(5030181, 'lowerDepthColumn_5030181', 'lowerDepthColumn_5030181', 48000, 27010, 3, 0, 'lowerDepthColumn_5030181', 0, -1, -1),
(5030185, 'lowerDepthColumn_5030185', 'lowerDepthColumn_5030185', 48000, 27010, 3, 0, 'lowerDepthColumn_5030185', 0, -1, -1),
(5030186, 'lowerDepthColumn_5030186', 'lowerDepthColumn_5030186', 48000, 27010, 3, 0, 'lowerDepthColumn_5030186', 0, -1, -1),
(5030190, 'lowerDepthColumn_5030190', 'lowerDepthColumn_5030190', 48000, 27010, 3, 0, 'lowerDepthColumn_5030190', 0, -1, -1),
(5030191, 'upperDepthColumn_5030191', 'upperDepthColumn_5030191', 48000, 27010, 3, 0, 'upperDepthColumn_5030191', 0, -1, -1),
(5030195, 'lowerDepthColumn_5030195', 'lowerDepthColumn_5030195', 48000, 27010, 3, 0, 'lowerDepthColumn_5030195', 0, -1, -1),
(5030196, 'lowerDepthColumn_5030196', 'lowerDepthColumn_5030196', 48000, 27010, 3, 0, 'lowerDepthColumn_5030196', 0, -1, -1),
(5030200, 'upperDepthColumn_5030200', 'upperDepthColumn_5030200', 48000, 27010, 3, 0, 'upperDepthColumn_5030200', 0, -1, -1),
(5030205, 'upperDepthColumn_5030205', 'upperDepthColumn_5030205', 48000, 27010, 3, 0, 'upperDepthColumn_5030205', 0, -1, -1),
(5030206, 'lowerDepthColumn_5030206', 'lowerDepthColumn_5030206', 48000, 27010, 3, 0, 'lowerDepthColumn_5030206', 0, -1, -1),
(5030216, 'lowerDepthColumn_5030216', 'lowerDepthColumn_5030216', 48000, 27010, 3, 0, 'lowerDepthColumn_5030216', 0, -1, -1),
(5030217, 'diameterColumn_5030217', 'diameterColumn_5030217', 1000, 1070, 3, 0, 'diameterColumn_5030217', 0, -1, -1),
(5030226, 'upperDepthColumn_5030226', 'upperDepthColumn_5030226', 48000, 27010, 3, 0, 'upperDepthColumn_5030226', 0, -1, -1),
(5030227, 'lowerDepthColumn_5030227', 'lowerDepthColumn_5030227', 48000, 27010, 3, 0, 'lowerDepthColumn_5030227', 0, -1, -1),
(5030237, 'lowerDepthColumn_5030237', 'lowerDepthColumn_5030237', 48000, 27010, 3, 0, 'lowerDepthColumn_5030237', 0, -1, -1),
(5030247, 'lowerDepthColumn_5030247', 'lowerDepthColumn_5030247', 48000, 27010, 3, 0, 'lowerDepthColumn_5030247', 0, -1, -1),
(5030257, 'lowerDepthColumn_5030257', 'lowerDepthColumn_5030257', 48000, 27010, 3, 0, 'lowerDepthColumn_5030257', 0, -1, -1),
(5030267, 'lowerDepthColumn_5030267', 'lowerDepthColumn_5030267', 48000, 27010, 3, 0, 'lowerDepthColumn_5030267', 0, -1, -1),
(5030277, 'lowerDepthColumn_5030277', 'lowerDepthColumn_5030277', 48000, 27010, 3, 0, 'lowerDepthColumn_5030277', 0, -1, -1),
(5030287, 'lowerDepthColumn_5030287', 'lowerDepthColumn_5030287', 48000, 27010, 3, 0, 'lowerDepthColumn_5030287', 0, -1, -1),
(5030297, 'lowerDepthColumn_5030297', 'lowerDepthColumn_5030297', 48000, 27010, 3, 0, 'lowerDepthColumn_5030297', 0, -1, -1),
(5030307, 'upperDepthColumn_5030307', 'upperDepthColumn_5030307', 48000, 27010, 3, 0, 'upperDepthColumn_5030307', 0, -1, -1);
CREATE TABLE DataItem300400 (LookUpRowID INT, [diameterColumn_5030101] DOUBLE, [diameterColumn_5030110] DOUBLE, [lowerDepthColumn_5030111] DOUBLE, [diameterColumn_5030115] DOUBLE, [lowerDepthColumn_5030120] DOUBLE, [lowerDepthColumn_5030121] DOUBLE, [lowerDepthColumn_5030125] DOUBLE, [lowerDepthColumn_5030130] DOUBLE, [lowerDepthColumn_5030131] DOUBLE, [lowerDepthColumn_5030135] DOUBLE, [diameterColumn_5030136] DOUBLE, [lowerDepthColumn_5030140] DOUBLE, [lowerDepthColumn_5030141] DOUBLE, [lowerDepthColumn_5030145] DOUBLE, [lowerDepthColumn_5030146] DOUBLE, [lowerDepthColumn_5030150] DOUBLE, [lowerDepthColumn_5030151] DOUBLE, [lowerDepthColumn_5030155] DOUBLE, [lowerDepthColumn_5030156] DOUBLE, [lowerDepthColumn_5030160] DOUBLE, [lowerDepthColumn_5030161] DOUBLE, [lowerDepthColumn_5030165] DOUBLE, [lowerDepthColumn_5030166] DOUBLE, [lowerDepthColumn_5030170] DOUBLE, [lowerDepthColumn_5030171] DOUBLE, [lowerDepthColumn_5030175] DOUBLE, [lowerDepthColumn_5030176] DOUBLE, [lowerDepthColumn_5030180] DOUBLE, [lowerDepthColumn_5030181] DOUBLE, [lowerDepthColumn_5030185] DOUBLE, [lowerDepthColumn_5030186] DOUBLE, [lowerDepthColumn_5030190] DOUBLE, [upperDepthColumn_5030191] DOUBLE, [lowerDepthColumn_5030195] DOUBLE, [lowerDepthColumn_5030196] DOUBLE, [upperDepthColumn_5030200] DOUBLE, [upperDepthColumn_5030205] DOUBLE, [lowerDepthColumn_5030206] DOUBLE, [lowerDepthColumn_5030216] DOUBLE, [diameterColumn_5030217] DOUBLE, [upperDepthColumn_5030226] DOUBLE, [lowerDepthColumn_5030227] DOUBLE, [lowerDepthColumn_5030237] DOUBLE, [lowerDepthColumn_5030247] DOUBLE, [lowerDepthColumn_5030257] DOUBLE, [lowerDepthColumn_5030267] DOUBLE, [lowerDepthColumn_5030277] DOUBLE, [lowerDepthColumn_5030287] DOUBLE, [lowerDepthColumn_5030297] DOUBLE, [upperDepthColumn_5030307] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO DataItem300400 VALUES
(1, 0, 0, 1, 0, 1, 1, 1, 1, 1, 1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1000000, 1, 1000000, 1, 1, 1, 1, 1, 1, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE DataItem300500Meta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO DataItem300500Meta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(5030101, 'diameterColumn_5030101', 'diameterColumn_5030101', 1000, 1070, 3, 0, 'diameterColumn_5030101', 0, -1, -1),
(5030110, 'diameterColumn_5030110', 'diameterColumn_5030110', 1000, 1070, 3, 0, 'diameterColumn_5030110', 0, -1, -1),
(5030111, 'lowerDepthColumn_5030111', 'lowerDepthColumn_5030111', 48000, 27010, 3, 0, 'lowerDepthColumn_5030111', 0, -1, -1),
(5030115, 'diameterColumn_5030115', 'diameterColumn_5030115', 1000, 1070, 3, 0, 'diameterColumn_5030115', 0, -1, -1),
(5030120, 'lowerDepthColumn_5030120', 'lowerDepthColumn_5030120', 48000, 27010, 3, 0, 'lowerDepthColumn_5030120', 0, -1, -1),
(5030121, 'lowerDepthColumn_5030121', 'lowerDepthColumn_5030121', 48000, 27010, 3, 0, 'lowerDepthColumn_5030121', 0, -1, -1),
(5030125, 'lowerDepthColumn_5030125', 'lowerDepthColumn_5030125', 48000, 27010, 3, 0, 'lowerDepthColumn_5030125', 0, -1, -1),
(5030130, 'lowerDepthColumn_5030130', 'lowerDepthColumn_5030130', 48000, 27010, 3, 0, 'lowerDepthColumn_5030130', 0, -1, -1),
(5030131, 'lowerDepthColumn_5030131', 'lowerDepthColumn_5030131', 48000, 27010, 3, 0, 'lowerDepthColumn_5030131', 0, -1, -1),
(5030135, 'lowerDepthColumn_5030135', 'lowerDepthColumn_5030135', 48000, 27010, 3, 0, 'lowerDepthColumn_5030135', 0, -1, -1),
(5030136, 'diameterColumn_5030136', 'diameterColumn_5030136', 1000, 1070, 3, 0, 'diameterColumn_5030136', 0, -1, -1),
(5030140, 'lowerDepthColumn_5030140', 'lowerDepthColumn_5030140', 48000, 27010, 3, 0, 'lowerDepthColumn_5030140', 0, -1, -1),
(5030141, 'lowerDepthColumn_5030141', 'lowerDepthColumn_5030141', 48000, 27010, 3, 0, 'lowerDepthColumn_5030141', 0, -1, -1),
(5030145, 'lowerDepthColumn_5030145', 'lowerDepthColumn_5030145', 48000, 27010, 3, 0, 'lowerDepthColumn_5030145', 0, -1, -1),
(5030146, 'lowerDepthColumn_5030146', 'lowerDepthColumn_5030146', 48000, 27010, 3, 0, 'lowerDepthColumn_5030146', 0, -1, -1),
(5030150, 'lowerDepthColumn_5030150', 'lowerDepthColumn_5030150', 48000, 27010, 3, 0, 'lowerDepthColumn_5030150', 0, -1, -1),
(5030151, 'lowerDepthColumn_5030151', 'lowerDepthColumn_5030151', 48000, 27010, 3, 0, 'lowerDepthColumn_5030151', 0, -1, -1),
(5030155, 'lowerDepthColumn_5030155', 'lowerDepthColumn_5030155', 48000, 27010, 3, 0, 'lowerDepthColumn_5030155', 0, -1, -1),
(5030156, 'lowerDepthColumn_5030156', 'lowerDepthColumn_5030156', 48000, 27010, 3, 0, 'lowerDepthColumn_5030156', 0, -1, -1),
(5030160, 'lowerDepthColumn_5030160', 'lowerDepthColumn_5030160', 48000, 27010, 3, 0, 'lowerDepthColumn_5030160', 0, -1, -1),
(5030161, 'lowerDepthColumn_5030161', 'lowerDepthColumn_5030161', 48000, 27010, 3, 0, 'lowerDepthColumn_5030161', 0, -1, -1),
(5030165, 'lowerDepthColumn_5030165', 'lowerDepthColumn_5030165', 48000, 27010, 3, 0, 'lowerDepthColumn_5030165', 0, -1, -1),
(5030166, 'lowerDepthColumn_5030166', 'lowerDepthColumn_5030166', 48000, 27010, 3, 0, 'lowerDepthColumn_5030166', 0, -1, -1),
(5030170, 'lowerDepthColumn_5030170', 'lowerDepthColumn_5030170', 48000, 27010, 3, 0, 'lowerDepthColumn_5030170', 0, -1, -1),
(5030171, 'lowerDepthColumn_5030171', 'lowerDepthColumn_5030171', 48000, 27010, 3, 0, 'lowerDepthColumn_5030171', 0, -1, -1),
(5030175, 'lowerDepthColumn_5030175', 'lowerDepthColumn_5030175', 48000, 27010, 3, 0, 'lowerDepthColumn_5030175', 0, -1, -1),
(5030176, 'lowerDepthColumn_5030176', 'lowerDepthColumn_5030176', 48000, 27010, 3, 0, 'lowerDepthColumn_5030176', 0, -1, -1),
(5030180, 'lowerDepthColumn_5030180', 'lowerDepthColumn_5030180', 48000, 27010, 3, 0, 'lowerDepthColumn_5030180', 0, -1, -1),
(5030181, 'lowerDepthColumn_5030181', 'lowerDepthColumn_5030181', 48000, 27010, 3, 0, 'lowerDepthColumn_5030181', 0, -1, -1),
(5030185, 'lowerDepthColumn_5030185', 'lowerDepthColumn_5030185', 48000, 27010, 3, 0, 'lowerDepthColumn_5030185', 0, -1, -1),
(5030186, 'lowerDepthColumn_5030186', 'lowerDepthColumn_5030186', 48000, 27010, 3, 0, 'lowerDepthColumn_5030186', 0, -1, -1),
(5030190, 'lowerDepthColumn_5030190', 'lowerDepthColumn_5030190', 48000, 27010, 3, 0, 'lowerDepthColumn_5030190', 0, -1, -1),
(5030191, 'upperDepthColumn_5030191', 'upperDepthColumn_5030191', 48000, 27010, 3, 0, 'upperDepthColumn_5030191', 0, -1, -1),
(5030195, 'lowerDepthColumn_5030195', 'lowerDepthColumn_5030195', 48000, 27010, 3, 0, 'lowerDepthColumn_5030195', 0, -1, -1),
(5030196, 'lowerDepthColumn_5030196', 'lowerDepthColumn_5030196', 48000, 27010, 3, 0, 'lowerDepthColumn_5030196', 0, -1, -1),
(5030200, 'upperDepthColumn_5030200', 'upperDepthColumn_5030200', 48000, 27010, 3, 0, 'upperDepthColumn_5030200', 0, -1, -1),
(5030205, 'upperDepthColumn_5030205', 'upperDepthColumn_5030205', 48000, 27010, 3, 0, 'upperDepthColumn_5030205', 0, -1, -1),
(5030206, 'lowerDepthColumn_5030206', 'lowerDepthColumn_5030206', 48000, 27010, 3, 0, 'lowerDepthColumn_5030206', 0, -1, -1),
(5030216, 'lowerDepthColumn_5030216', 'lowerDepthColumn_5030216', 48000, 27010, 3, 0, 'lowerDepthColumn_5030216', 0, -1, -1),
(5030217, 'diameterColumn_5030217', 'diameterColumn_5030217', 1000, 1070, 3, 0, 'diameterColumn_5030217', 0, -1, -1),
(5030226, 'upperDepthColumn_5030226', 'upperDepthColumn_5030226', 48000, 27010, 3, 0, 'upperDepthColumn_5030226', 0, -1, -1),
(5030227, 'lowerDepthColumn_5030227', 'lowerDepthColumn_5030227', 48000, 27010, 3, 0, 'lowerDepthColumn_5030227', 0, -1, -1),
(5030237, 'lowerDepthColumn_5030237', 'lowerDepthColumn_5030237', 48000, 27010, 3, 0, 'lowerDepthColumn_5030237', 0, -1, -1),
(5030247, 'lowerDepthColumn_5030247', 'lowerDepthColumn_5030247', 48000, 27010, 3, 0, 'lowerDepthColumn_5030247', 0, -1, -1),
(5030257, 'lowerDepthColumn_5030257', 'lowerDepthColumn_5030257', 48000, 27010, 3, 0, 'lowerDepthColumn_5030257', 0, -1, -1),
(5030267, 'lowerDepthColumn_5030267', 'lowerDepthColumn_5030267', 48000, 27010, 3, 0, 'lowerDepthColumn_5030267', 0, -1, -1),
(5030277, 'lowerDepthColumn_5030277', 'lowerDepthColumn_5030277', 48000, 27010, 3, 0, 'lowerDepthColumn_5030277', 0, -1, -1),
(5030287, 'lowerDepthColumn_5030287', 'lowerDepthColumn_5030287', 48000, 27010, 3, 0, 'lowerDepthColumn_5030287', 0, -1, -1),
(5030297, 'lowerDepthColumn_5030297', 'lowerDepthColumn_5030297', 48000, 27010, 3, 0, 'lowerDepthColumn_5030297', 0, -1, -1),
(5030307, 'upperDepthColumn_5030307', 'upperDepthColumn_5030307', 48000, 27010, 3, 0, 'upperDepthColumn_5030307', 0, -1, -1);
CREATE TABLE DataItem300500 (LookUpRowID INT, [diameterColumn_5030101] DOUBLE, [diameterColumn_5030110] DOUBLE, [lowerDepthColumn_5030111] DOUBLE, [diameterColumn_5030115] DOUBLE, [lowerDepthColumn_5030120] DOUBLE, [lowerDepthColumn_5030121] DOUBLE, [lowerDepthColumn_5030125] DOUBLE, [lowerDepthColumn_5030130] DOUBLE, [lowerDepthColumn_5030131] DOUBLE, [lowerDepthColumn_5030135] DOUBLE, [diameterColumn_5030136] DOUBLE, [lowerDepthColumn_5030140] DOUBLE, [lowerDepthColumn_5030141] DOUBLE, [lowerDepthColumn_5030145] DOUBLE, [lowerDepthColumn_5030146] DOUBLE, [lowerDepthColumn_5030150] DOUBLE, [lowerDepthColumn_5030151] DOUBLE, [lowerDepthColumn_5030155] DOUBLE, [lowerDepthColumn_5030156] DOUBLE, [lowerDepthColumn_5030160] DOUBLE, [lowerDepthColumn_5030161] DOUBLE, [lowerDepthColumn_5030165] DOUBLE, [lowerDepthColumn_5030166] DOUBLE, [lowerDepthColumn_5030170] DOUBLE, [lowerDepthColumn_5030171] DOUBLE, [lowerDepthColumn_5030175] DOUBLE, [lowerDepthColumn_5030176] DOUBLE, [lowerDepthColumn_5030180] DOUBLE, [lowerDepthColumn_5030181] DOUBLE, [lowerDepthColumn_5030185] DOUBLE, [lowerDepthColumn_5030186] DOUBLE, [lowerDepthColumn_5030190] DOUBLE, [upperDepthColumn_5030191] DOUBLE, [lowerDepthColumn_5030195] DOUBLE, [lowerDepthColumn_5030196] DOUBLE, [upperDepthColumn_5030200] DOUBLE, [upperDepthColumn_5030205] DOUBLE, [lowerDepthColumn_5030206] DOUBLE, [lowerDepthColumn_5030216] DOUBLE, [diameterColumn_5030217] DOUBLE, [upperDepthColumn_5030226] DOUBLE, [lowerDepthColumn_5030227] DOUBLE, [lowerDepthColumn_5030237] DOUBLE, [lowerDepthColumn_5030247] DOUBLE, [lowerDepthColumn_5030257] DOUBLE, [lowerDepthColumn_5030267] DOUBLE, [lowerDepthColumn_5030277] DOUBLE, [lowerDepthColumn_5030287] DOUBLE, [lowerDepthColumn_5030297] DOUBLE, [upperDepthColumn_5030307] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO DataItem300500 VALUES
(1, 0, 0, 1, 0, 1, 1, 1, 1, 1, 1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1000000, 1, 1000000, 1, 1, 1, 1, 1, 1, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE DataItem30104700Meta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO DataItem30104700Meta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(30104701, 'Column30104701', 'Column30104701', 1000, 1070, 3, 0, 'Column30104701', 0, -1, -1),
(30104711, 'Column30104711', 'Column30104711', 0, 0, 3, 0, 'Column30104711', 0, -1, -1);
CREATE TABLE DataItem30104700 (LookUpRowID INT, [Column30104701] DOUBLE, [Column30104711] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO DataItem30104700 VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE DataItem501670Meta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO DataItem501670Meta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(503000, 'Column503000', 'Column503000', 0, 0, 3, 0, 'Column503000', 0, -1, -1),
(503010, 'Column503010', 'Column503010', 0, 0, 3, 0, 'Column503010', 0, -1, -1),
(503020, 'Column503020', 'Column503020', 0, 0, 3, 0, 'Column503020', 0, -1, -1);
CREATE TABLE DataItem501670 (LookUpRowID INT, [Column503000] TEXT, [Column503010] TEXT, [Column503020] BIT, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO DataItem501670 VALUES
(1, 'Design', 'ProjectManagement', 0, 0, NULL, NULL, NULL),
(2, 'Equipment', 'Design', 1, 0, NULL, NULL, NULL),
(3, 'Fabrication', 'Design', 1, 0, NULL, NULL, NULL),
(4, 'Construction', 'Fabrication', 1, 0, NULL, NULL, NULL),
(5, 'MobilizeToSite', 'Fabrication', 1, 0, NULL, NULL, NULL),
(6, 'InstallCommissioning', 'Construction', 1, 0, NULL, NULL, NULL);
CREATE TABLE DownloadLinePipeSizeMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO DownloadLinePipeSizeMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(5030160, 'Column5030160', 'Column5030160', 1000, 1070, 3, 0, 'Column5030160', 0, -1, -1),
(5030161, 'Column5030161', 'Column5030161', 1000, 1020, 3, 0, 'Column5030161', 0, -1, -1),
(5030169, 'equationId2', 'equationId2', 5000, 1020, 3, 0, 'equationId2', 0, -1, -1);
CREATE TABLE DownloadLinePipeSize (LookUpRowID INT, [Column5030160] DOUBLE, [Column5030161] DOUBLE, [equationId2] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO DownloadLinePipeSize VALUES
(1, 0, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE GlobalMooring_CurrentFactorMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO GlobalMooring_CurrentFactorMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(5000000, 'EnvironmentalLookupCol', 'EnvironmentalLookupCol', 44000, 26030, 3, 0, 'EnvironmentalLookupCol', 0, -1, -1),
(5000101, 'Unit_5000101', 'Unit_5000101', 1000, 1070, 3, 0, 'Unit_5000101', 0, -1, -1),
(5000102, 'Unit_5000102', 'Unit_5000102', 1000, 1070, 3, 0, 'Unit_5000102', 0, -1, -1),
(5000103, 'Unit_5000103', 'Unit_5000103', 1000, 1070, 3, 0, 'Unit_5000103', 0, -1, -1),
(5000104, 'Unit_5000104', 'Unit_5000104', 1000, 1070, 3, 0, 'Unit_5000104', 0, -1, -1),
(5000105, 'Unit_5000105', 'Unit_5000105', 1000, 1070, 3, 0, 'Unit_5000105', 0, -1, -1),
(5000106, 'Unit_5000106', 'Unit_5000106', 1000, 1070, 3, 0, 'Unit_5000106', 0, -1, -1),
(5000107, 'Unit_5000107', 'Unit_5000107', 1000, 1070, 3, 0, 'Unit_5000107', 0, -1, -1),
(5000201, 'Unit_5000201', 'Unit_5000201', 1000, 1070, 3, 0, 'Unit_5000201', 0, -1, -1),
(5000202, 'Unit_5000202', 'Unit_5000202', 1000, 1070, 3, 0, 'Unit_5000202', 0, -1, -1),
(5000203, 'Unit_5000203', 'Unit_5000203', 1000, 1070, 3, 0, 'Unit_5000203', 0, -1, -1),
(5000204, 'Unit_5000204', 'Unit_5000204', 1000, 1070, 3, 0, 'Unit_5000204', 0, -1, -1),
(5000205, 'Unit_5000205', 'Unit_5000205', 1000, 1070, 3, 0, 'Unit_5000205', 0, -1, -1),
(5000206, 'Unit_5000206', 'Unit_5000206', 1000, 1070, 3, 0, 'Unit_5000206', 0, -1, -1),
(5000207, 'Unit_5000207', 'Unit_5000207', 1000, 1070, 3, 0, 'Unit_5000207', 0, -1, -1),
(5000301, 'Unit_5000301', 'Unit_5000301', 1000, 1070, 3, 0, 'Unit_5000301', 0, -1, -1),
(5000302, 'Unit_5000302', 'Unit_5000302', 1000, 1070, 3, 0, 'Unit_5000302', 0, -1, -1),
(5000303, 'Unit_5000303', 'Unit_5000303', 1000, 1070, 3, 0, 'Unit_5000303', 0, -1, -1),
(5000304, 'Unit_5000304', 'Unit_5000304', 1000, 1070, 3, 0, 'Unit_5000304', 0, -1, -1),
(5000305, 'Unit_5000305', 'Unit_5000305', 1000, 1070, 3, 0, 'Unit_5000305', 0, -1, -1),
(5000306, 'Unit_5000306', 'Unit_5000306', 1000, 1070, 3, 0, 'Unit_5000306', 0, -1, -1),
(5000307, 'Unit_5000307', 'Unit_5000307', 1000, 1070, 3, 0, 'Unit_5000307', 0, -1, -1),
(5000401, 'Unit_5000401', 'Unit_5000401', 1000, 1070, 3, 0, 'Unit_5000401', 0, -1, -1),
(5000402, 'Unit_5000402', 'Unit_5000402', 1000, 1070, 3, 0, 'Unit_5000402', 0, -1, -1),
(5000403, 'Unit_5000403', 'Unit_5000403', 1000, 1070, 3, 0, 'Unit_5000403', 0, -1, -1),
(5000404, 'Unit_5000404', 'Unit_5000404', 1000, 1070, 3, 0, 'Unit_5000404', 0, -1, -1),
(5000405, 'Unit_5000405', 'Unit_5000405', 1000, 1070, 3, 0, 'Unit_5000405', 0, -1, -1),
(5000406, 'Unit_5000406', 'Unit_5000406', 1000, 1070, 3, 0, 'Unit_5000406', 0, -1, -1),
(5000407, 'Unit_5000407', 'Unit_5000407', 1000, 1070, 3, 0, 'Unit_5000407', 0, -1, -1);
CREATE TABLE GlobalMooring_CurrentFactor (LookUpRowID INT, [EnvironmentalLookupCol] DOUBLE, [Unit_5000101] DOUBLE, [Unit_5000102] DOUBLE, [Unit_5000103] DOUBLE, [Unit_5000104] DOUBLE, [Unit_5000105] DOUBLE, [Unit_5000106] DOUBLE, [Unit_5000107] DOUBLE, [Unit_5000201] DOUBLE, [Unit_5000202] DOUBLE, [Unit_5000203] DOUBLE, [Unit_5000204] DOUBLE, [Unit_5000205] DOUBLE, [Unit_5000206] DOUBLE, [Unit_5000207] DOUBLE, [Unit_5000301] DOUBLE, [Unit_5000302] DOUBLE, [Unit_5000303] DOUBLE, [Unit_5000304] DOUBLE, [Unit_5000305] DOUBLE, [Unit_5000306] DOUBLE, [Unit_5000307] DOUBLE, [Unit_5000401] DOUBLE, [Unit_5000402] DOUBLE, [Unit_5000403] DOUBLE, [Unit_5000404] DOUBLE, [Unit_5000405] DOUBLE, [Unit_5000406] DOUBLE, [Unit_5000407] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO GlobalMooring_CurrentFactor VALUES
(1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE GlobalMooring_WaveFactorMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO GlobalMooring_WaveFactorMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(5000000, 'EnvironmentalLookupCol', 'EnvironmentalLookupCol', 1000, 1000, 3, 0, 'EnvironmentalLookupCol', 0, -1, -1),
(5000101, 'Unit_5000101', 'Unit_5000101', 1000, 1070, 3, 0, 'Unit_5000101', 0, -1, -1),
(5000102, 'Unit_5000102', 'Unit_5000102', 1000, 1070, 3, 0, 'Unit_5000102', 0, -1, -1),
(5000103, 'Unit_5000103', 'Unit_5000103', 1000, 1070, 3, 0, 'Unit_5000103', 0, -1, -1),
(5000104, 'Unit_5000104', 'Unit_5000104', 1000, 1070, 3, 0, 'Unit_5000104', 0, -1, -1),
(5000105, 'Unit_5000105', 'Unit_5000105', 1000, 1070, 3, 0, 'Unit_5000105', 0, -1, -1),
(5000106, 'Unit_5000106', 'Unit_5000106', 1000, 1070, 3, 0, 'Unit_5000106', 0, -1, -1),
(5000107, 'Unit_5000107', 'Unit_5000107', 1000, 1070, 3, 0, 'Unit_5000107', 0, -1, -1),
(5000201, 'Unit_5000201', 'Unit_5000201', 1000, 1070, 3, 0, 'Unit_5000201', 0, -1, -1),
(5000202, 'Unit_5000202', 'Unit_5000202', 1000, 1070, 3, 0, 'Unit_5000202', 0, -1, -1),
(5000203, 'Unit_5000203', 'Unit_5000203', 1000, 1070, 3, 0, 'Unit_5000203', 0, -1, -1),
(5000204, 'Unit_5000204', 'Unit_5000204', 1000, 1070, 3, 0, 'Unit_5000204', 0, -1, -1),
(5000205, 'Unit_5000205', 'Unit_5000205', 1000, 1070, 3, 0, 'Unit_5000205', 0, -1, -1),
(5000206, 'Unit_5000206', 'Unit_5000206', 1000, 1070, 3, 0, 'Unit_5000206', 0, -1, -1),
(5000207, 'Unit_5000207', 'Unit_5000207', 1000, 1070, 3, 0, 'Unit_5000207', 0, -1, -1),
(5000301, 'Unit_5000301', 'Unit_5000301', 1000, 1070, 3, 0, 'Unit_5000301', 0, -1, -1),
(5000302, 'Unit_5000302', 'Unit_5000302', 1000, 1070, 3, 0, 'Unit_5000302', 0, -1, -1),
(5000303, 'Unit_5000303', 'Unit_5000303', 1000, 1070, 3, 0, 'Unit_5000303', 0, -1, -1),
(5000304, 'Unit_5000304', 'Unit_5000304', 1000, 1070, 3, 0, 'Unit_5000304', 0, -1, -1),
(5000305, 'Unit_5000305', 'Unit_5000305', 1000, 1070, 3, 0, 'Unit_5000305', 0, -1, -1),
(5000306, 'Unit_5000306', 'Unit_5000306', 1000, 1070, 3, 0, 'Unit_5000306', 0, -1, -1),
(5000307, 'Unit_5000307', 'Unit_5000307', 1000, 1070, 3, 0, 'Unit_5000307', 0, -1, -1),
(5000401, 'Unit_5000401', 'Unit_5000401', 1000, 1070, 3, 0, 'Unit_5000401', 0, -1, -1),
(5000402, 'Unit_5000402', 'Unit_5000402', 1000, 1070, 3, 0, 'Unit_5000402', 0, -1, -1),
(5000403, 'Unit_5000403', 'Unit_5000403', 1000, 1070, 3, 0, 'Unit_5000403', 0, -1, -1),
(5000404, 'Unit_5000404', 'Unit_5000404', 1000, 1070, 3, 0, 'Unit_5000404', 0, -1, -1),
(5000405, 'Unit_5000405', 'Unit_5000405', 1000, 1070, 3, 0, 'Unit_5000405', 0, -1, -1),
(5000406, 'Unit_5000406', 'Unit_5000406', 1000, 1070, 3, 0, 'Unit_5000406', 0, -1, -1),
(5000407, 'Unit_5000407', 'Unit_5000407', 1000, 1070, 3, 0, 'Unit_5000407', 0, -1, -1);
CREATE TABLE GlobalMooring_WaveFactor (LookUpRowID INT, [EnvironmentalLookupCol] DOUBLE, [Unit_5000101] DOUBLE, [Unit_5000102] DOUBLE, [Unit_5000103] DOUBLE, [Unit_5000104] DOUBLE, [Unit_5000105] DOUBLE, [Unit_5000106] DOUBLE, [Unit_5000107] DOUBLE, [Unit_5000201] DOUBLE, [Unit_5000202] DOUBLE, [Unit_5000203] DOUBLE, [Unit_5000204] DOUBLE, [Unit_5000205] DOUBLE, [Unit_5000206] DOUBLE, [Unit_5000207] DOUBLE, [Unit_5000301] DOUBLE, [Unit_5000302] DOUBLE, [Unit_5000303] DOUBLE, [Unit_5000304] DOUBLE, [Unit_5000305] DOUBLE, [Unit_5000306] DOUBLE, [Unit_5000307] DOUBLE, [Unit_5000401] DOUBLE, [Unit_5000402] DOUBLE, [Unit_5000403] DOUBLE, [Unit_5000404] DOUBLE, [Unit_5000405] DOUBLE, [Unit_5000406] DOUBLE, [Unit_5000407] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO GlobalMooring_WaveFactor VALUES
(1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE GlobalMooring_WindSpeedFactorMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO GlobalMooring_WindSpeedFactorMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(5000000, 'EnvironmentalLookupCol', 'EnvironmentalLookupCol', 44000, 26030, 3, 0, 'EnvironmentalLookupCol', 0, -1, -1),
(5000101, 'Unit_5000101', 'Unit_5000101', 1000, 1070, 3, 0, 'Unit_5000101', 0, -1, -1),
(5000102, 'Unit_5000102', 'Unit_5000102', 1000, 1070, 3, 0, 'Unit_5000102', 0, -1, -1),
(5000103, 'Unit_5000103', 'Unit_5000103', 1000, 1070, 3, 0, 'Unit_5000103', 0, -1, -1),
(5000104, 'Unit_5000104', 'Unit_5000104', 1000, 1070, 3, 0, 'Unit_5000104', 0, -1, -1),
(5000105, 'Unit_5000105', 'Unit_5000105', 1000, 1070, 3, 0, 'Unit_5000105', 0, -1, -1),
(5000106, 'Unit_5000106', 'Unit_5000106', 1000, 1070, 3, 0, 'Unit_5000106', 0, -1, -1),
(5000107, 'Unit_5000107', 'Unit_5000107', 1000, 1070, 3, 0, 'Unit_5000107', 0, -1, -1),
(5000201, 'Unit_5000201', 'Unit_5000201', 1000, 1070, 3, 0, 'Unit_5000201', 0, -1, -1),
(5000202, 'Unit_5000202', 'Unit_5000202', 1000, 1070, 3, 0, 'Unit_5000202', 0, -1, -1),
(5000203, 'Unit_5000203', 'Unit_5000203', 1000, 1070, 3, 0, 'Unit_5000203', 0, -1, -1),
(5000204, 'Unit_5000204', 'Unit_5000204', 1000, 1070, 3, 0, 'Unit_5000204', 0, -1, -1),
(5000205, 'Unit_5000205', 'Unit_5000205', 1000, 1070, 3, 0, 'Unit_5000205', 0, -1, -1),
(5000206, 'Unit_5000206', 'Unit_5000206', 1000, 1070, 3, 0, 'Unit_5000206', 0, -1, -1),
(5000207, 'Unit_5000207', 'Unit_5000207', 1000, 1070, 3, 0, 'Unit_5000207', 0, -1, -1),
(5000301, 'Unit_5000301', 'Unit_5000301', 1000, 1070, 3, 0, 'Unit_5000301', 0, -1, -1),
(5000302, 'Unit_5000302', 'Unit_5000302', 1000, 1070, 3, 0, 'Unit_5000302', 0, -1, -1),
(5000303, 'Unit_5000303', 'Unit_5000303', 1000, 1070, 3, 0, 'Unit_5000303', 0, -1, -1),
(5000304, 'Unit_5000304', 'Unit_5000304', 1000, 1070, 3, 0, 'Unit_5000304', 0, -1, -1),
(5000305, 'Unit_5000305', 'Unit_5000305', 1000, 1070, 3, 0, 'Unit_5000305', 0, -1, -1),
(5000306, 'Unit_5000306', 'Unit_5000306', 1000, 1070, 3, 0, 'Unit_5000306', 0, -1, -1),
(5000307, 'Unit_5000307', 'Unit_5000307', 1000, 1070, 3, 0, 'Unit_5000307', 0, -1, -1),
(5000401, 'Unit_5000401', 'Unit_5000401', 1000, 1070, 3, 0, 'Unit_5000401', 0, -1, -1),
(5000402, 'Unit_5000402', 'Unit_5000402', 1000, 1070, 3, 0, 'Unit_5000402', 0, -1, -1),
(5000403, 'Unit_5000403', 'Unit_5000403', 1000, 1070, 3, 0, 'Unit_5000403', 0, -1, -1),
(5000404, 'Unit_5000404', 'Unit_5000404', 1000, 1070, 3, 0, 'Unit_5000404', 0, -1, -1),
(5000405, 'Unit_5000405', 'Unit_5000405', 1000, 1070, 3, 0, 'Unit_5000405', 0, -1, -1),
(5000406, 'Unit_5000406', 'Unit_5000406', 1000, 1070, 3, 0, 'Unit_5000406', 0, -1, -1),
(5000407, 'Unit_5000407', 'Unit_5000407', 1000, 1070, 3, 0, 'Unit_5000407', 0, -1, -1);
CREATE TABLE GlobalMooring_WindSpeedFactor (LookUpRowID INT, [EnvironmentalLookupCol] DOUBLE, [Unit_5000101] DOUBLE, [Unit_5000102] DOUBLE, [Unit_5000103] DOUBLE, [Unit_5000104] DOUBLE, [Unit_5000105] DOUBLE, [Unit_5000106] DOUBLE, [Unit_5000107] DOUBLE, [Unit_5000201] DOUBLE, [Unit_5000202] DOUBLE, [Unit_5000203] DOUBLE, [Unit_5000204] DOUBLE, [Unit_5000205] DOUBLE, [Unit_5000206] DOUBLE, [Unit_5000207] DOUBLE, [Unit_5000301] DOUBLE, [Unit_5000302] DOUBLE, [Unit_5000303] DOUBLE, [Unit_5000304] DOUBLE, [Unit_5000305] DOUBLE, [Unit_5000306] DOUBLE, [Unit_5000307] DOUBLE, [Unit_5000401] DOUBLE, [Unit_5000402] DOUBLE, [Unit_5000403] DOUBLE, [Unit_5000404] DOUBLE, [Unit_5000405] DOUBLE, [Unit_5000406] DOUBLE, [Unit_5000407] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO GlobalMooring_WindSpeedFactor VALUES
(1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE LinesInternalDiameterBasedOnExternalPipeInPipeSingleCarrierPipeMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO LinesInternalDiameterBasedOnExternalPipeInPipeSingleCarrierPipeMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(1196, 'NominalBoreExternalDiameter', 'NominalBoreExternalDiameter', 1000, 1070, 3, 0, 'NominalBoreExternalDiameter', 0, -1, -1),
(1197, 'NominalBoreInternalDiameter', 'NominalBoreInternalDiameter', 1000, 1070, 3, 0, 'NominalBoreInternalDiameter', 0, -1, -1);
CREATE TABLE LinesInternalDiameterBasedOnExternalPipeInPipeSingleCarrierPipe (LookUpRowID INT, [NominalBoreExternalDiameter] DOUBLE, [NominalBoreInternalDiameter] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO LinesInternalDiameterBasedOnExternalPipeInPipeSingleCarrierPipe VALUES
(1, 1, 0, 0, NULL, NULL, NULL),
(2, 1, 1000000, 0, NULL, NULL, NULL);
CREATE TABLE LngPumpSizeRange2Gpm100Meta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO LngPumpSizeRange2Gpm100Meta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(1088, 'LngPumpSizeRange2Area100', 'LngPumpSizeRange2Area100', 6000, 2000, 3, 0, 'LngPumpSizeRange2Area100', 0, -1, -1),
(1090, 'LngPumpSizeRange2Kwe100', 'LngPumpSizeRange2Kwe100', 15000, 7010, 3, 0, 'LngPumpSizeRange2Kwe100', 0, -1, -1),
(1091, 'LngPumpSizeRange2Weight100', 'LngPumpSizeRange2Weight100', 13000, 4010, 3, 0, 'LngPumpSizeRange2Weight100', 0, -1, -1);
CREATE TABLE LngPumpSizeRange2Gpm100 (LookUpRowID INT, [LngPumpSizeRange2Area100] DOUBLE, [LngPumpSizeRange2Kwe100] DOUBLE, [LngPumpSizeRange2Weight100] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO LngPumpSizeRange2Gpm100 VALUES
(1, 1, 0, 1, 0, NULL, NULL, NULL),
(2, 1, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE OffshoreGasDisposalMethodMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO OffshoreGasDisposalMethodMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(5080610, 'Column5080610', 'Column5080610', 37000, 20030, 3, 0, 'Column5080610', 0, -1, -1),
(5080611, 'Column5080611', 'Column5080611', 0, 0, 3, 0, 'Column5080611', 0, -1, -1);
CREATE TABLE OffshoreGasDisposalMethod (LookUpRowID INT, [Column5080610] DOUBLE, [Column5080611] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO OffshoreGasDisposalMethod VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE PhysicalPropertiesMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO PhysicalPropertiesMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100735, 'SortOrder', 'SortOrder', 0, 0, 3, 0, 'SortOrder', 0, -1, -1),
(100736, 'MwNumber', 'MwNumber', 0, 0, 3, 0, 'MwNumber', 0, -1, -1),
(100737, 'WatHeatOfVapourisation', 'WatHeatOfVapourisation', 87000, 57010, 3, 0, 'WatHeatOfVapourisation', 0, -1, -1),
(100738, 'LngAverageEnthalpy', 'LngAverageEnthalpy', 87000, 57010, 3, 0, 'LngAverageEnthalpy', 0, -1, -1),
(100739, 'LngFlameTempN2600F', 'LngFlameTempN2600F', 87000, 57010, 3, 0, 'LngFlameTempN2600F', 0, -1, -1),
(100740, 'EnthalpyHc', 'EnthalpyHc', 87000, 57010, 3, 0, 'EnthalpyHc', 0, -1, -1);
CREATE TABLE PhysicalProperties (LookUpRowID INT, [SortOrder] DOUBLE, [MwNumber] DOUBLE, [WatHeatOfVapourisation] DOUBLE, [LngAverageEnthalpy] DOUBLE, [LngFlameTempN2600F] DOUBLE, [EnthalpyHc] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO PhysicalProperties VALUES
(1, 0, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE PnPowerSwitchBoardMassMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO PnPowerSwitchBoardMassMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(101040, 'iPnPowerSwitchBoardModel', 'iPnPowerSwitchBoardModel', 15000, 7020, 3, 0, 'iPnPowerSwitchBoardModel', 0, -1, -1),
(101041, 'iPnPowerSwitchBoardWeights', 'iPnPowerSwitchBoardWeights', 13000, 4010, 3, 0, 'iPnPowerSwitchBoardWeights', 0, -1, -1);
CREATE TABLE PnPowerSwitchBoardMass (LookUpRowID INT, [iPnPowerSwitchBoardModel] DOUBLE, [iPnPowerSwitchBoardWeights] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO PnPowerSwitchBoardMass VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE Power_OffshoreTransformerElectricPropulsionMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO Power_OffshoreTransformerElectricPropulsionMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(1557, 'Power_OffshoreTransformerElectricPropulsion', 'Power_OffshoreTransformerElectricPropulsion', 15000, 7020, 3, 0, 'Power_OffshoreTransformerElectricPropulsion', 0, -1, -1),
(1558, 'Power_OffshoreTransformerElectricPropulsionMass', 'Power_OffshoreTransformerElectricPropulsionMass', 13000, 4010, 3, 0, 'Power_OffshoreTransformerElectricPropulsionMass', 0, -1, -1);
CREATE TABLE Power_OffshoreTransformerElectricPropulsion (LookUpRowID INT, [Power_OffshoreTransformerElectricPropulsion] DOUBLE, [Power_OffshoreTransformerElectricPropulsionMass] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO Power_OffshoreTransformerElectricPropulsion VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE PumpCentrifugal2Meta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO PumpCentrifugal2Meta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(2012, 'PumpCentrifugal2_Area', 'PumpCentrifugal2_Area', 6000, 2000, 3, 0, 'PumpCentrifugal2_Area', 0, -1, -1),
(2013, 'PumpCentrifugal2_InputPower_kW', 'PumpCentrifugal2_InputPower_kW', 15000, 7010, 3, 0, 'PumpCentrifugal2_InputPower_kW', 0, -1, -1),
(2014, 'PumpCentrifugal2_Weight', 'PumpCentrifugal2_Weight', 13000, 4010, 3, 0, 'PumpCentrifugal2_Weight', 0, -1, -1);
CREATE TABLE PumpCentrifugal2 (LookUpRowID INT, [PumpCentrifugal2_Area] DOUBLE, [PumpCentrifugal2_InputPower_kW] DOUBLE, [PumpCentrifugal2_Weight] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO PumpCentrifugal2 VALUES
(1, 1, 0, 1, 0, NULL, NULL, NULL),
(2, 1, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE QMA_OE_MOORINGMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO QMA_OE_MOORINGMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(109012, 'MOORING_TYPE', 'MOORING_TYPE', 0, 0, 3, 0, 'MOORING_TYPE', 0, -1, -1),
(109013, 'NUM_OF_LINES', 'NUM_OF_LINES', 0, 0, 3, 0, 'NUM_OF_LINES', 0, -1, -1),
(109014, 'CHAIN_LENGTH', 'CHAIN_LENGTH', 1000, 1020, 3, 0, 'CHAIN_LENGTH', 0, -1, -1),
(109015, 'WIRE_LENGTH', 'WIRE_LENGTH', 1000, 1020, 3, 0, 'WIRE_LENGTH', 0, -1, -1),
(109016, 'MAX_CHAIN_SIZE', 'MAX_CHAIN_SIZE', 1000, 1070, 3, 0, 'MAX_CHAIN_SIZE', 0, -1, -1);
CREATE TABLE QMA_OE_MOORING (LookUpRowID INT, [MOORING_TYPE] DOUBLE, [NUM_OF_LINES] DOUBLE, [CHAIN_LENGTH] DOUBLE, [WIRE_LENGTH] DOUBLE, [MAX_CHAIN_SIZE] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO QMA_OE_MOORING VALUES
(1, 0, 1, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE ScheduleItemMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO ScheduleItemMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(2130, 'ScheduleItem', 'ScheduleItem', 13000, 4010, 3, 0, 'ScheduleItem', 0, -1, -1),
(100766, 'UD_On_Design', 'UD_On_Design', 22000, 6060, 3, 0, 'UD_On_Design', 0, -1, -1),
(100767, 'UD_On_Prefab', 'UD_On_Prefab', 22000, 6060, 3, 0, 'UD_On_Prefab', 0, -1, -1),
(100768, 'UD_On_Procurement', 'UD_On_Procurement', 22000, 6060, 3, 0, 'UD_On_Procurement', 0, -1, -1),
(100769, 'UD_On_Installation', 'UD_On_Installation', 22000, 6060, 3, 0, 'UD_On_Installation', 0, -1, -1),
(100770, 'UD_On_BareCostLag', 'UD_On_BareCostLag', 22000, 6060, 3, 0, 'UD_On_BareCostLag', 0, -1, -1),
(100771, 'UD_On_ProcurementLag', 'UD_On_ProcurementLag', 22000, 6060, 3, 0, 'UD_On_ProcurementLag', 0, -1, -1),
(100772, 'UD_On_UnassoCostLag', 'UD_On_UnassoCostLag', 22000, 6060, 3, 0, 'UD_On_UnassoCostLag', 0, -1, -1);
CREATE TABLE ScheduleItem (LookUpRowID INT, [ScheduleItem] DOUBLE, [UD_On_Design] DOUBLE, [UD_On_Prefab] DOUBLE, [UD_On_Procurement] DOUBLE, [UD_On_Installation] DOUBLE, [UD_On_BareCostLag] DOUBLE, [UD_On_ProcurementLag] DOUBLE, [UD_On_UnassoCostLag] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO ScheduleItem VALUES
(1, 0, 1, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE ScheduleLinkColumnMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO ScheduleLinkColumnMeta VALUES
(-1, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(0, 'ActivityCodes', 'ActivityCodes', 0, 0, 3, 0, 'ActivityCodes', 0, -1, -1),
(1, 'ActivityLink_FinishStart', 'ActivityLink_FinishStart', 0, 0, 3, 0, 'ActivityLink_FinishStart', 0, -1, -1),
(2, 'ActivityLink_FromTo', 'ActivityLink_FromTo', 0, 0, 3, 0, 'ActivityLink_FromTo', 0, -1, -1);
CREATE TABLE ScheduleLinkColumn (LookUpRowID INT, [ActivityCodes] TEXT, [ActivityLink_FinishStart] BIT, [ActivityLink_FromTo] TEXT, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO ScheduleLinkColumn VALUES
(1, 'Design', 0, 'ReadyForOperation', 0, NULL, NULL, NULL),
(2, 'Equipment', 0, 'Design', 0, NULL, NULL, NULL),
(3, 'Prefabrication', 0, 'Equipment', 0, NULL, NULL, NULL),
(4, 'Installation', 0, 'Prefabrication', 0, NULL, NULL, NULL);
CREATE TABLE SemiBuoyancyAidMaxMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO SemiBuoyancyAidMaxMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(300302, 'Column300302', 'Column300302', 0, 0, 3, 0, 'Column300302', 0, -1, -1),
(300313, 'Column300313', 'Column300313', 0, 0, 3, 0, 'Column300313', 0, -1, -1);
CREATE TABLE SemiBuoyancyAidMax (LookUpRowID INT, [Column300302] DOUBLE, [Column300313] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO SemiBuoyancyAidMax VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE TGD_601010_PumpMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TGD_601010_PumpMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(2277, 'TGD_601011_Power', 'TGD_601011_Power', 15000, 7010, 3, 0, 'TGD_601011_Power', 0, -1, -1),
(2278, 'TGD_601012_Weight', 'TGD_601012_Weight', 13000, 4010, 3, 0, 'TGD_601012_Weight', 0, -1, -1),
(2279, 'TGD_601013_Area', 'TGD_601013_Area', 6000, 2000, 3, 0, 'TGD_601013_Area', 0, -1, -1);
CREATE TABLE TGD_601010_Pump (LookUpRowID INT, [TGD_601011_Power] DOUBLE, [TGD_601012_Weight] DOUBLE, [TGD_601013_Area] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TGD_601010_Pump VALUES
(1, 0, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE TabCompressorsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabCompressorsMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(5020101, 'q_m3s', 'q_m3s', 34000, 18000, 3, 0, 'q_m3s', 0, -1, -1),
(5020102, 'PolytropicEfficiency_percent', 'PolytropicEfficiency_percent', 0, 0, 3, 0, 'PolytropicEfficiency_percent', 0, -1, -1);
CREATE TABLE TabCompressors (LookUpRowID INT, [q_m3s] DOUBLE, [PolytropicEfficiency_percent] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabCompressors VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE TabDRDWAddMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabDRDWAddMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(102005, 'InterpolateValue', 'InterpolateValue', 1000, 1000, 3, 0, 'InterpolateValue', 0, -1, -1),
(102006, 'LowerBoundaryFlatExtrapolation', 'LowerBoundaryFlatExtrapolation', 0, 0, 3, 0, 'LowerBoundaryFlatExtrapolation', 0, -1, -1);
CREATE TABLE TabDRDWAdd (LookUpRowID INT, [InterpolateValue] DOUBLE, [LowerBoundaryFlatExtrapolation] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabDRDWAdd VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE TabElectricCompMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabElectricCompMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(12101, 'Power', 'Power', 15000, 7020, 3, 0, 'Power', 0, -1, -1),
(12102, 'Weight', 'Weight', 13000, 4010, 3, 0, 'Weight', 0, -1, -1),
(12103, 'Area', 'Area', 6000, 2000, 3, 0, 'Area', 0, -1, -1);
CREATE TABLE TabElectricComp (LookUpRowID INT, [Power] DOUBLE, [Weight] DOUBLE, [Area] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabElectricComp VALUES
(1, 0, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE TabElectroCoalescersMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabElectroCoalescersMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(300401, 'InternalDiam', 'InternalDiam', 1000, 1020, 3, 0, 'InternalDiam', 0, -1, -1),
(300402, 'VesselHeight', 'VesselHeight', 1000, 1020, 3, 0, 'VesselHeight', 0, -1, -1),
(300403, 'OilTreatArea', 'OilTreatArea', 6000, 2000, 3, 0, 'OilTreatArea', 0, -1, -1),
(300404, 'Duty', 'Duty', 70000, 47010, 3, 0, 'Duty', 0, -1, -1),
(300405, 'NoOfTransformers', 'NoOfTransformers', 0, 0, 3, 0, 'NoOfTransformers', 0, -1, -1);
CREATE TABLE TabElectroCoalescers (LookUpRowID INT, [InternalDiam] DOUBLE, [VesselHeight] DOUBLE, [OilTreatArea] DOUBLE, [Duty] DOUBLE, [NoOfTransformers] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabElectroCoalescers VALUES
(1, 1, 1, 0, 1, 1, 0, NULL, NULL, NULL),
(2, 1, 1, 1000000, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE TabHeaterTreatersMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabHeaterTreatersMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(300501, 'InternalDiam', 'InternalDiam', 1000, 1020, 3, 0, 'InternalDiam', 0, -1, -1),
(300502, 'VesselLengthSS', 'VesselLengthSS', 1000, 1020, 3, 0, 'VesselLengthSS', 0, -1, -1),
(300503, 'ResidenceTreatArea', 'ResidenceTreatArea', 6000, 2000, 3, 0, 'ResidenceTreatArea', 0, -1, -1);
CREATE TABLE TabHeaterTreaters (LookUpRowID INT, [InternalDiam] DOUBLE, [VesselLengthSS] DOUBLE, [ResidenceTreatArea] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabHeaterTreaters VALUES
(1, 1, 1, 0, 0, NULL, NULL, NULL),
(2, 1, 1, 1000000, 0, NULL, NULL, NULL);
CREATE TABLE TabMooringSizeTypeMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabMooringSizeTypeMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(5000000, 'TabVesselType', 'TabVesselType', 0, 0, 3, 0, 'TabVesselType', 0, -1, -1),
(5000100, 'TypeOne', 'TypeOne', 0, 0, 3, 0, 'TypeOne', 0, -1, -1),
(5000200, 'TypeTwo', 'TypeTwo', 0, 0, 3, 0, 'TypeTwo', 0, -1, -1),
(5000300, 'TypeThree', 'TypeThree', 0, 0, 3, 0, 'TypeThree', 0, -1, -1),
(5000400, 'TypeFour', 'TypeFour', 0, 0, 3, 0, 'TypeFour', 0, -1, -1);
CREATE TABLE TabMooringSizeType (LookUpRowID INT, [TabVesselType] DOUBLE, [TypeOne] DOUBLE, [TypeTwo] DOUBLE, [TypeThree] DOUBLE, [TypeFour] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabMooringSizeType VALUES
(1, 0, 1, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE TabMooringSoilConditionMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabMooringSoilConditionMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(102007, 'Soft', 'Soft', 0, 0, 3, 0, 'Soft', 0, -1, -1),
(5000000, 'MOOR_SoilCondition', 'MOOR_SoilCondition', 0, 0, 3, 0, 'MOOR_SoilCondition', 0, -1, -1);
CREATE TABLE TabMooringSoilCondition (LookUpRowID INT, [Soft] DOUBLE, [MOOR_SoilCondition] TEXT, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabMooringSoilCondition VALUES
(1, 0.8, 'Good', 0, NULL, NULL, NULL),
(2, 1.0, 'Average', 0, NULL, NULL, NULL),
(3, 1.25, 'Poor', 0, NULL, NULL, NULL);
CREATE TABLE TabPLMaterialPropertiesMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabPLMaterialPropertiesMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(5030150, 'KEY_Mat_Desc_COL', 'KEY_Mat_Desc_COL', 0, 0, 3, 0, 'KEY_Mat_Desc_COL', 0, -1, -1),
(5030151, 'KEY_Mat_Density_COL', 'KEY_Mat_Density_COL', 41000, 22000, 3, 0, 'KEY_Mat_Density_COL', 0, -1, -1),
(5030153, 'KEY_Mat_CA_COL', 'KEY_Mat_CA_COL', 1000, 1020, 3, 0, 'KEY_Mat_CA_COL', 0, -1, -1),
(5030155, 'KEY_Mat_YieldStress_COL', 'KEY_Mat_YieldStress_COL', 21000, 28040, 3, 0, 'KEY_Mat_YieldStress_COL', 0, -1, -1);
CREATE TABLE TabPLMaterialProperties (LookUpRowID INT, [KEY_Mat_Desc_COL] TEXT, [KEY_Mat_Density_COL] DOUBLE, [KEY_Mat_CA_COL] DOUBLE, [KEY_Mat_YieldStress_COL] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabPLMaterialProperties VALUES
(1, 'Carbon steel X52', 7850, 3, 52000, 0, NULL, NULL, NULL),
(2, 'Carbon steel X60', 7850, 3, 60000, 0, NULL, NULL, NULL),
(3, 'Carbon steel X65', 7850, 3, 65000, 0, NULL, NULL, NULL),
(4, 'Carbon steel X70', 7850, 3, 70000, 0, NULL, NULL, NULL),
(5, 'Carbon steel X80', 7850, 3, 80000, 0, NULL, NULL, NULL),
(6, 'Clad 316 stainless', 7850, 0, 65000, 0, NULL, NULL, NULL),
(7, 'Clad 825 alloy', 7850, 0, 65000, 0, NULL, NULL, NULL),
(8, 'Duplex', 7800, 0, 65000, 0, NULL, NULL, NULL),
(9, 'CRA', 7800, 0, 65000, 0, NULL, NULL, NULL),
(10, 'Flexible', 7850, 0, 65000, 0, NULL, NULL, NULL),
(11, 'GRP', 1900, 0, 20000, 0, NULL, NULL, NULL),
(12, 'HDPE', 950, 0, 3000, 0, NULL, NULL, NULL);
CREATE TABLE TabPRControlCommPowerDemandMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabPRControlCommPowerDemandMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(102031, 'PRTableIndependentVariableUnit', 'PRTableIndependentVariableUnit', 37000, 20130, 3, 0, 'PRTableIndependentVariableUnit', 0, -1, -1),
(102034, 'RegDemandInterpTableDependentVarCCS', 'RegDemandInterpTableDependentVarCCS', 15000, 7010, 3, 0, 'RegDemandInterpTableDependentVarCCS', 0, -1, -1),
(102035, 'RegDemandInterpTableDependentVarDCS', 'RegDemandInterpTableDependentVarDCS', 15000, 7010, 3, 0, 'RegDemandInterpTableDependentVarDCS', 0, -1, -1),
(102036, 'RegDemandInterpTableDependentVarTelemetry', 'RegDemandInterpTableDependentVarTelemetry', 15000, 7010, 3, 0, 'RegDemandInterpTableDependentVarTelemetry', 0, -1, -1),
(622432, 'PR_OilProduction', 'PR_OilProduction', 35000, 17150, 3, 0, 'PR_OilProduction', 0, -1, -1),
(622443, 'PR_GasProduction', 'PR_GasProduction', 37000, 20130, 3, 0, 'PR_GasProduction', 0, -1, -1),
(622454, 'PR_DistributedPower', 'PR_DistributedPower', 15000, 7010, 3, 0, 'PR_DistributedPower', 0, -1, -1),
(622465, 'PR_ConventionalPower', 'PR_ConventionalPower', 15000, 7010, 3, 0, 'PR_ConventionalPower', 0, -1, -1),
(622476, 'PR_BasicLocalPower', 'PR_BasicLocalPower', 15000, 7010, 3, 0, 'PR_BasicLocalPower', 0, -1, -1);
CREATE TABLE TabPRControlCommPowerDemand (LookUpRowID INT, [PRTableIndependentVariableUnit] DOUBLE, [RegDemandInterpTableDependentVarCCS] DOUBLE, [RegDemandInterpTableDependentVarDCS] DOUBLE, [RegDemandInterpTableDependentVarTelemetry] DOUBLE, [PR_OilProduction] DOUBLE, [PR_GasProduction] DOUBLE, [PR_DistributedPower] DOUBLE, [PR_ConventionalPower] DOUBLE, [PR_BasicLocalPower] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabPRControlCommPowerDemand VALUES
(1, 0, 1, 1, 1, 0, 0, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1, 1000000, 1000000, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE TabPROilTransferPumpingMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabPROilTransferPumpingMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(622450, 'kW', 'kW', 15000, 7010, 3, 0, 'kW', 0, -1, -1),
(622452, 'm2', 'm2', 6000, 2000, 3, 0, 'm2', 0, -1, -1);
CREATE TABLE TabPROilTransferPumping (LookUpRowID INT, [kW] DOUBLE, [m2] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabPROilTransferPumping VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE TabPRPowerDistributionMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabPRPowerDistributionMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(622450, 'PowerRatings__MW', 'PowerRatings__MW', 15000, 7020, 3, 0, 'PowerRatings__MW', 0, -1, -1),
(622451, 'Weight__te', 'Weight__te', 13000, 4010, 3, 0, 'Weight__te', 0, -1, -1),
(622452, 'SpaceRequirements_Area__m2', 'SpaceRequirements_Area__m2', 6000, 2000, 3, 0, 'SpaceRequirements_Area__m2', 0, -1, -1);
CREATE TABLE TabPRPowerDistribution (LookUpRowID INT, [PowerRatings__MW] DOUBLE, [Weight__te] DOUBLE, [SpaceRequirements_Area__m2] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabPRPowerDistribution VALUES
(1, 0, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE TabPRSafetyMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabPRSafetyMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(102037, 'FirefightingSystemArea_m2', 'FirefightingSystemArea_m2', 6000, 2000, 3, 0, 'FirefightingSystemArea_m2', 0, -1, -1),
(622446, 'HighPressure_sys_wt_te', 'HighPressure_sys_wt_te', 13000, 4010, 3, 0, 'HighPressure_sys_wt_te', 0, -1, -1),
(622447, 'ModularArea_m2', 'ModularArea_m2', 6000, 2000, 3, 0, 'ModularArea_m2', 0, -1, -1),
(622448, 'Fire_pump_pwr_kw', 'Fire_pump_pwr_kw', 15000, 7010, 3, 0, 'Fire_pump_pwr_kw', 0, -1, -1);
CREATE TABLE TabPRSafety (LookUpRowID INT, [FirefightingSystemArea_m2] DOUBLE, [HighPressure_sys_wt_te] DOUBLE, [ModularArea_m2] DOUBLE, [Fire_pump_pwr_kw] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabPRSafety VALUES
(1, 0, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE TabPletWeightMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabPletWeightMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(102038, 'P150Mawp', 'P150Mawp', 13000, 4010, 3, 0, 'P150Mawp', 0, -1, -1),
(102039, 'P300Mawp', 'P300Mawp', 13000, 4010, 3, 0, 'P300Mawp', 0, -1, -1),
(102040, 'P600Mawp', 'P600Mawp', 13000, 4010, 3, 0, 'P600Mawp', 0, -1, -1),
(102041, 'P900Mawp', 'P900Mawp', 13000, 4010, 3, 0, 'P900Mawp', 0, -1, -1),
(5040101, 'PipelineInDiam', 'PipelineInDiam', 1000, 1070, 3, 0, 'PipelineInDiam', 0, -1, -1),
(5040102, 'PletStructureWeight', 'PletStructureWeight', 13000, 4010, 3, 0, 'PletStructureWeight', 0, -1, -1);
CREATE TABLE TabPletWeight (LookUpRowID INT, [P150Mawp] DOUBLE, [P300Mawp] DOUBLE, [P600Mawp] DOUBLE, [P900Mawp] DOUBLE, [PipelineInDiam] DOUBLE, [PletStructureWeight] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabPletWeight VALUES
(1, 1, 1, 1, 1, 0, 1, 0, NULL, NULL, NULL),
(2, 1, 1, 1, 1, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE TabSENewBuildExtremeSeaExtraWeightMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabSENewBuildExtremeSeaExtraWeightMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(5056131, 'topsidesWeightColumn', 'topsidesWeightColumn', 13000, 4010, 3, 0, 'topsidesWeightColumn', 0, -1, -1),
(5056141, 'extraWeightColumn', 'extraWeightColumn', 13000, 4010, 3, 0, 'extraWeightColumn', 0, -1, -1);
CREATE TABLE TabSENewBuildExtremeSeaExtraWeight (LookUpRowID INT, [topsidesWeightColumn] DOUBLE, [extraWeightColumn] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabSENewBuildExtremeSeaExtraWeight VALUES
(1, 0, 0, 0, NULL, NULL, NULL),
(2, 1000000, 100000, 0, NULL, NULL, NULL);
CREATE TABLE TabSENewBuildHullWeightMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabSENewBuildHullWeightMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(5056111, 'supportedLoadColumn', 'supportedLoadColumn', 13000, 4010, 3, 0, 'supportedLoadColumn', 0, -1, -1),
(5056121, 'basicWeightColumn', 'basicWeightColumn', 13000, 4010, 3, 0, 'basicWeightColumn', 0, -1, -1);
CREATE TABLE TabSENewBuildHullWeight (LookUpRowID INT, [supportedLoadColumn] DOUBLE, [basicWeightColumn] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabSENewBuildHullWeight VALUES
(1, 0, 0, 0, NULL, NULL, NULL),
(2, 1000000, 800000, 0, NULL, NULL, NULL);
CREATE TABLE TabTFControlCommPowerDemandMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabTFControlCommPowerDemandMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(102065, 'firstAvailablePositionControlAndCommunicationsDemandTableOption', 'firstAvailablePositionControlAndCommunicationsDemandTableOption', 15000, 7010, 3, 0, 'firstAvailablePositionControlAndCommunicationsDemandTableOption', 0, -1, -1),
(102066, 'secondAvailablePositionControlAndCommunicationsDemandTableOption', 'secondAvailablePositionControlAndCommunicationsDemandTableOption', 15000, 7010, 3, 0, 'secondAvailablePositionControlAndCommunicationsDemandTableOption', 0, -1, -1),
(102067, 'secondItemControlAndCommunicationsDemandTableThroughput', 'secondItemControlAndCommunicationsDemandTableThroughput', 35000, 17150, 3, 0, 'secondItemControlAndCommunicationsDemandTableThroughput', 0, -1, -1),
(102068, 'thirdAvailablePositionControlAndCommunicationsDemandTableOption', 'thirdAvailablePositionControlAndCommunicationsDemandTableOption', 15000, 7010, 3, 0, 'thirdAvailablePositionControlAndCommunicationsDemandTableOption', 0, -1, -1),
(102069, 'thirdItemControlAndCommunicationsDemandTableThroughput', 'thirdItemControlAndCommunicationsDemandTableThroughput', 37000, 20100, 3, 0, 'thirdItemControlAndCommunicationsDemandTableThroughput', 0, -1, -1);
CREATE TABLE TabTFControlCommPowerDemand (LookUpRowID INT, [firstAvailablePositionControlAndCommunicationsDemandTableOption] DOUBLE, [secondAvailablePositionControlAndCommunicationsDemandTableOption] DOUBLE, [secondItemControlAndCommunicationsDemandTableThroughput] DOUBLE, [thirdAvailablePositionControlAndCommunicationsDemandTableOption] DOUBLE, [thirdItemControlAndCommunicationsDemandTableThroughput] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabTFControlCommPowerDemand VALUES
(1, 1, 1, 0, 1, 0, 0, NULL, NULL, NULL),
(2, 1, 1, 1000000, 1, 1000000, 0, NULL, NULL, NULL);
CREATE TABLE TabTFLNGVAPORIZERWEIGHTSMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabTFLNGVAPORIZERWEIGHTSMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100794, 'OTBLTRACKCAPACITYM3D', 'OTBLTRACKCAPACITYM3D', 35000, 17030, 3, 0, 'OTBLTRACKCAPACITYM3D', 0, -1, -1),
(100795, 'WEIGHTKG', 'WEIGHTKG', 13000, 4000, 3, 0, 'WEIGHTKG', 0, -1, -1),
(100796, 'SUBMERGEDCOMBUSTIONWEIGHTKG', 'SUBMERGEDCOMBUSTIONWEIGHTKG', 13000, 4000, 3, 0, 'SUBMERGEDCOMBUSTIONWEIGHTKG', 0, -1, -1);
CREATE TABLE TabTFLNGVAPORIZERWEIGHTS (LookUpRowID INT, [OTBLTRACKCAPACITYM3D] DOUBLE, [WEIGHTKG] DOUBLE, [SUBMERGEDCOMBUSTIONWEIGHTKG] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabTFLNGVAPORIZERWEIGHTS VALUES
(1, 0, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE TabTFMETERINGWEIGHTSMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabTFMETERINGWEIGHTSMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100886, 'OTBLMETERINGTRACKCAPACITY', 'OTBLMETERINGTRACKCAPACITY', 37000, 20130, 3, 0, 'OTBLMETERINGTRACKCAPACITY', 0, -1, -1),
(100887, 'WEIGHT', 'WEIGHT', 13000, 4000, 3, 0, 'WEIGHT', 0, -1, -1),
(100888, 'FOOTPRINT', 'FOOTPRINT', 6000, 2000, 3, 0, 'FOOTPRINT', 0, -1, -1);
CREATE TABLE TabTFMETERINGWEIGHTS (LookUpRowID INT, [OTBLMETERINGTRACKCAPACITY] DOUBLE, [WEIGHT] DOUBLE, [FOOTPRINT] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabTFMETERINGWEIGHTS VALUES
(1, 0, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE TabTFMeteringMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabTFMeteringMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(601041, 'Capacity_601041', 'Capacity_601041', 35000, 17030, 3, 0, 'Capacity_601041', 0, -1, -1),
(601042, 'Weight_601042', 'Weight_601042', 13000, 4000, 3, 0, 'Weight_601042', 0, -1, -1),
(601043, 'Area_601043', 'Area_601043', 6000, 2000, 3, 0, 'Area_601043', 0, -1, -1);
CREATE TABLE TabTFMetering (LookUpRowID INT, [Capacity_601041] DOUBLE, [Weight_601042] DOUBLE, [Area_601043] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabTFMetering VALUES
(1, 0, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE TabTFPumpPowerMotorMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabTFPumpPowerMotorMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(601011, 'Power_601011', 'Power_601011', 15000, 7020, 3, 0, 'Power_601011', 0, -1, -1),
(601012, 'OTBLPumpWeightKg', 'OTBLPumpWeightKg', 13000, 4000, 3, 0, 'OTBLPumpWeightKg', 0, -1, -1),
(601013, 'Area_601013', 'Area_601013', 6000, 2000, 3, 0, 'Area_601013', 0, -1, -1);
CREATE TABLE TabTFPumpPowerMotor (LookUpRowID INT, [Power_601011] DOUBLE, [OTBLPumpWeightKg] DOUBLE, [Area_601013] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabTFPumpPowerMotor VALUES
(1, 0, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE TabTFSafetyMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabTFSafetyMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(601051, 'AFW', 'AFW', 9000, 16000, 3, 0, 'AFW', 0, -1, -1),
(601052, 'InducedWeight', 'InducedWeight', 13000, 4010, 3, 0, 'InducedWeight', 0, -1, -1),
(601053, 'Area', 'Area', 6000, 2000, 3, 0, 'Area', 0, -1, -1),
(601054, 'Power', 'Power', 15000, 7000, 3, 0, 'Power', 0, -1, -1);
CREATE TABLE TabTFSafety (LookUpRowID INT, [AFW] DOUBLE, [InducedWeight] DOUBLE, [Area] DOUBLE, [Power] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabTFSafety VALUES
(1, 0, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE TabTXFlareWeightsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabTXFlareWeightsMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(5030160, 'MIN_FLOW', 'MIN_FLOW', 37000, 20130, 3, 0, 'MIN_FLOW', 0, -1, -1),
(5030161, 'VENT', 'VENT', 13000, 4010, 3, 0, 'VENT', 0, -1, -1),
(5030162, 'TOWER', 'TOWER', 13000, 4010, 3, 0, 'TOWER', 0, -1, -1),
(5030163, 'BOOM', 'BOOM', 13000, 4010, 3, 0, 'BOOM', 0, -1, -1);
CREATE TABLE TabTXFlareWeights (LookUpRowID INT, [MIN_FLOW] DOUBLE, [VENT] DOUBLE, [TOWER] DOUBLE, [BOOM] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabTXFlareWeights VALUES
(1, 0, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE TabTXLiquidMeterMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabTXLiquidMeterMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(440098, 'Flow_m3_d', 'Flow_m3_d', 35000, 17030, 3, 0, 'Flow_m3_d', 0, -1, -1),
(440099, 'Weight', 'Weight', 13000, 4010, 3, 0, 'Weight', 0, -1, -1);
CREATE TABLE TabTXLiquidMeter (LookUpRowID INT, [Flow_m3_d] DOUBLE, [Weight] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabTXLiquidMeter VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE TabTanksDiamTreatAreaMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabTanksDiamTreatAreaMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(300501, 'Diameter', 'Diameter', 1000, 1020, 3, 0, 'Diameter', 0, -1, -1),
(300502, 'TotPlantTreatArea', 'TotPlantTreatArea', 6000, 2000, 3, 0, 'TotPlantTreatArea', 0, -1, -1);
CREATE TABLE TabTanksDiamTreatArea (LookUpRowID INT, [Diameter] DOUBLE, [TotPlantTreatArea] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabTanksDiamTreatArea VALUES
(1, 0, 0, 0, NULL, NULL, NULL),
(2, 1000000, 1000000, 0, NULL, NULL, NULL);
CREATE TABLE TabTanksResidenceTimesMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabTanksResidenceTimesMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(300501, 'RelativeDensity', 'RelativeDensity', 38000, 21000, 3, 0, 'RelativeDensity', 0, -1, -1),
(300502, 'TimeInMins', 'TimeInMins', 22000, 6010, 3, 0, 'TimeInMins', 0, -1, -1);
CREATE TABLE TabTanksResidenceTimes (LookUpRowID INT, [RelativeDensity] DOUBLE, [TimeInMins] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabTanksResidenceTimes VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE TabWEManifoldGasWeightMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabWEManifoldGasWeightMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(620600, 'Flowrate', 'Flowrate', 37000, 20130, 3, 0, 'Flowrate', 0, -1, -1),
(620601, 'E_300_ANSI', 'E_300_ANSI', 13000, 4010, 3, 0, 'E_300_ANSI', 0, -1, -1),
(620602, 'E_600_ANSI', 'E_600_ANSI', 13000, 4010, 3, 0, 'E_600_ANSI', 0, -1, -1),
(620603, 'E_900_ANSI', 'E_900_ANSI', 13000, 4010, 3, 0, 'E_900_ANSI', 0, -1, -1),
(620604, 'E_1500_ANSI', 'E_1500_ANSI', 13000, 4010, 3, 0, 'E_1500_ANSI', 0, -1, -1);
CREATE TABLE TabWEManifoldGasWeight (LookUpRowID INT, [Flowrate] DOUBLE, [E_300_ANSI] DOUBLE, [E_600_ANSI] DOUBLE, [E_900_ANSI] DOUBLE, [E_1500_ANSI] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabWEManifoldGasWeight VALUES
(1, 0, 1, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE TabWEManifoldLiquidWeightMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabWEManifoldLiquidWeightMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(620600, 'Flowrate', 'Flowrate', 35000, 17150, 3, 0, 'Flowrate', 0, -1, -1),
(620601, 'E_300_ANSI', 'E_300_ANSI', 13000, 4010, 3, 0, 'E_300_ANSI', 0, -1, -1),
(620602, 'E_600_ANSI', 'E_600_ANSI', 13000, 4010, 3, 0, 'E_600_ANSI', 0, -1, -1),
(620603, 'E_900_ANSI', 'E_900_ANSI', 13000, 4010, 3, 0, 'E_900_ANSI', 0, -1, -1),
(620604, 'E_1500_ANSI', 'E_1500_ANSI', 13000, 4010, 3, 0, 'E_1500_ANSI', 0, -1, -1);
CREATE TABLE TabWEManifoldLiquidWeight (LookUpRowID INT, [Flowrate] DOUBLE, [E_300_ANSI] DOUBLE, [E_600_ANSI] DOUBLE, [E_900_ANSI] DOUBLE, [E_1500_ANSI] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabWEManifoldLiquidWeight VALUES
(1, 0, 1, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE TabWEPowerDistributionMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabWEPowerDistributionMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(620400, 'Power_requirements', 'Power_requirements', 15000, 7010, 3, 0, 'Power_requirements', 0, -1, -1),
(620401, 'Power_distribution_weight', 'Power_distribution_weight', 13000, 4010, 3, 0, 'Power_distribution_weight', 0, -1, -1),
(620402, 'Distribution_equipment_area', 'Distribution_equipment_area', 6000, 2000, 3, 0, 'Distribution_equipment_area', 0, -1, -1);
CREATE TABLE TabWEPowerDistribution (LookUpRowID INT, [Power_requirements] DOUBLE, [Power_distribution_weight] DOUBLE, [Distribution_equipment_area] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabWEPowerDistribution VALUES
(1, 0, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE TabWETestFacilitiesGasFactorMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabWETestFacilitiesGasFactorMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(620200, 'Production_pressure', 'Production_pressure', 19000, 10010, 3, 0, 'Production_pressure', 0, -1, -1),
(620201, 'Gas_factor', 'Gas_factor', 0, 0, 3, 0, 'Gas_factor', 0, -1, -1);
CREATE TABLE TabWETestFacilitiesGasFactor (LookUpRowID INT, [Production_pressure] DOUBLE, [Gas_factor] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabWETestFacilitiesGasFactor VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE TabWETestFacilitiesGasWeightMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabWETestFacilitiesGasWeightMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(620300, 'Flow_Rates', 'Flow_Rates', 37000, 20130, 3, 0, 'Flow_Rates', 0, -1, -1),
(620301, 'Test_Facilities_gas_weight', 'Test_Facilities_gas_weight', 13000, 4010, 3, 0, 'Test_Facilities_gas_weight', 0, -1, -1);
CREATE TABLE TabWETestFacilitiesGasWeight (LookUpRowID INT, [Flow_Rates] DOUBLE, [Test_Facilities_gas_weight] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabWETestFacilitiesGasWeight VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE TabWETestFacilitiesOilAreaMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabWETestFacilitiesOilAreaMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(620100, 'Flow_rate', 'Flow_rate', 35000, 17160, 3, 0, 'Flow_rate', 0, -1, -1),
(620101, 'Area', 'Area', 6000, 2000, 3, 0, 'Area', 0, -1, -1);
CREATE TABLE TabWETestFacilitiesOilArea (LookUpRowID INT, [Flow_rate] DOUBLE, [Area] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabWETestFacilitiesOilArea VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE TsActivityFieldsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TsActivityFieldsMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(101280, 'PROJECTSCHRULE', 'PROJECTSCHRULE', 0, 0, 3, 0, 'PROJECTSCHRULE', 0, -1, -1),
(101281, 'DISTFROMACTIVATION_ONECOST', 'DISTFROMACTIVATION_ONECOST', 0, 0, 3, 0, 'DISTFROMACTIVATION_ONECOST', 0, -1, -1),
(101282, 'DISTFROMACTIVATION_TWOCOST', 'DISTFROMACTIVATION_TWOCOST', 0, 0, 3, 0, 'DISTFROMACTIVATION_TWOCOST', 0, -1, -1),
(101283, 'DISTFROMACTIVATION_THREECOST', 'DISTFROMACTIVATION_THREECOST', 0, 0, 3, 0, 'DISTFROMACTIVATION_THREECOST', 0, -1, -1),
(101284, 'DISTFROMACTIVATION_ONETIME', 'DISTFROMACTIVATION_ONETIME', 0, 0, 3, 0, 'DISTFROMACTIVATION_ONETIME', 0, -1, -1),
(101285, 'DISTFROMACTIVATION_TWOTIME', 'DISTFROMACTIVATION_TWOTIME', 0, 0, 3, 0, 'DISTFROMACTIVATION_TWOTIME', 0, -1, -1),
(101286, 'DISTFROMACTIVATION_THREETIME', 'DISTFROMACTIVATION_THREETIME', 0, 0, 3, 0, 'DISTFROMACTIVATION_THREETIME', 0, -1, -1);
CREATE TABLE TsActivityFields (LookUpRowID INT, [PROJECTSCHRULE] TEXT, [DISTFROMACTIVATION_ONECOST] DOUBLE, [DISTFROMACTIVATION_TWOCOST] DOUBLE, [DISTFROMACTIVATION_THREECOST] DOUBLE, [DISTFROMACTIVATION_ONETIME] DOUBLE, [DISTFROMACTIVATION_TWOTIME] DOUBLE, [DISTFROMACTIVATION_THREETIME] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TsActivityFields VALUES
(1, 'UNI', 33, 33, 34, 33, 33, 34, 0, NULL, NULL, NULL),
(2, 'TRI', 22, 56, 22, 33, 33, 34, 0, NULL, NULL, NULL),
(3, 'User', 33, 33, 34, 33, 33, 34, 0, NULL, NULL, NULL);
CREATE TABLE UserDefinedSchedule_TableMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO UserDefinedSchedule_TableMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(2486, 'UserDefinedSchedule_Table', 'UserDefinedSchedule_Table', 0, 0, 3, 0, 'UserDefinedSchedule_Table', 0, -1, -1),
(100575, 'Unknown', 'Unknown', 22000, 6030, 3, 0, 'Unknown', 0, -1, -1),
(100576, 'EquipmentDuration', 'EquipmentDuration', 22000, 6030, 3, 0, 'EquipmentDuration', 0, -1, -1),
(100577, 'MaterialsDuration', 'MaterialsDuration', 22000, 6030, 3, 0, 'MaterialsDuration', 0, -1, -1),
(100578, 'FabricationDuration', 'FabricationDuration', 22000, 6030, 3, 0, 'FabricationDuration', 0, -1, -1),
(100579, 'InstallationDuration', 'InstallationDuration', 22000, 6030, 3, 0, 'InstallationDuration', 0, -1, -1),
(100580, 'DesignDuration', 'DesignDuration', 22000, 6030, 3, 0, 'DesignDuration', 0, -1, -1),
(100581, 'DeliverEquipmentLag', 'DeliverEquipmentLag', 22000, 6030, 3, 0, 'DeliverEquipmentLag', 0, -1, -1),
(100582, 'DeliverMaterialsLag', 'DeliverMaterialsLag', 22000, 6030, 3, 0, 'DeliverMaterialsLag', 0, -1, -1),
(100583, 'FabricationLag', 'FabricationLag', 22000, 6030, 3, 0, 'FabricationLag', 0, -1, -1),
(100584, 'InstallationLag', 'InstallationLag', 22000, 6030, 3, 0, 'InstallationLag', 0, -1, -1),
(100585, 'DesignLag', 'DesignLag', 22000, 6030, 3, 0, 'DesignLag', 0, -1, -1),
(100586, 'ProjManLag', 'ProjManLag', 22000, 6030, 3, 0, 'ProjManLag', 0, -1, -1);
CREATE TABLE UserDefinedSchedule_Table (LookUpRowID INT, [UserDefinedSchedule_Table] DOUBLE, [Unknown] DOUBLE, [EquipmentDuration] DOUBLE, [MaterialsDuration] DOUBLE, [FabricationDuration] DOUBLE, [InstallationDuration] DOUBLE, [DesignDuration] DOUBLE, [DeliverEquipmentLag] DOUBLE, [DeliverMaterialsLag] DOUBLE, [FabricationLag] DOUBLE, [InstallationLag] DOUBLE, [DesignLag] DOUBLE, [ProjManLag] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO UserDefinedSchedule_Table VALUES
(1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE W_Emer_power_area_size_Rough_order_of_magnitude_typical_sizes_for_diesel_generator_setsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO W_Emer_power_area_size_Rough_order_of_magnitude_typical_sizes_for_diesel_generator_setsMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(101028, 'W_Emer_power_area_size_power_power', 'W_Emer_power_area_size_power_power', 15000, 7000, 3, 0, 'W_Emer_power_area_size_power_power', 0, -1, -1),
(101029, 'W_Emer_power_area_size_Plot_plan_area_Plot_plan_area_m2', 'W_Emer_power_area_size_Plot_plan_area_Plot_plan_area_m2', 6000, 2000, 3, 0, 'W_Emer_power_area_size_Plot_plan_area_Plot_plan_area_m2', 0, -1, -1),
(101030, 'W_Emer_power_area_size_Weight_te_Weight_te', 'W_Emer_power_area_size_Weight_te_Weight_te', 13000, 4010, 3, 0, 'W_Emer_power_area_size_Weight_te_Weight_te', 0, -1, -1);
CREATE TABLE W_Emer_power_area_size_Rough_order_of_magnitude_typical_sizes_for_diesel_generator_sets (LookUpRowID INT, [W_Emer_power_area_size_power_power] DOUBLE, [W_Emer_power_area_size_Plot_plan_area_Plot_plan_area_m2] DOUBLE, [W_Emer_power_area_size_Weight_te_Weight_te] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO W_Emer_power_area_size_Rough_order_of_magnitude_typical_sizes_for_diesel_generator_sets VALUES
(1, 0, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE _ELLETT_PUMPS_REFLUXMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO _ELLETT_PUMPS_REFLUXMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(2540, '_ELLETT_PUMPS_REFLUX_AREAM2', '_ELLETT_PUMPS_REFLUX_AREAM2', 6000, 2000, 3, 0, '_ELLETT_PUMPS_REFLUX_AREAM2', 0, -1, -1),
(2541, '_ELLETT_PUMPS_REFLUX_POWERKW', '_ELLETT_PUMPS_REFLUX_POWERKW', 15000, 7010, 3, 0, '_ELLETT_PUMPS_REFLUX_POWERKW', 0, -1, -1),
(2542, '_ELLETT_PUMPS_REFLUX_WEIGHTTE', '_ELLETT_PUMPS_REFLUX_WEIGHTTE', 13000, 4010, 3, 0, '_ELLETT_PUMPS_REFLUX_WEIGHTTE', 0, -1, -1);
CREATE TABLE _ELLETT_PUMPS_REFLUX (LookUpRowID INT, [_ELLETT_PUMPS_REFLUX_AREAM2] DOUBLE, [_ELLETT_PUMPS_REFLUX_POWERKW] DOUBLE, [_ELLETT_PUMPS_REFLUX_WEIGHTTE] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO _ELLETT_PUMPS_REFLUX VALUES
(1, 1, 0, 1, 0, NULL, NULL, NULL),
(2, 1, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tabSEConversionItemsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tabSEConversionItemsMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(102106, 'dictTypeColumn', 'dictTypeColumn', 0, 0, 3, 0, 'dictTypeColumn', 0, -1, -1),
(102107, 'maxBuoyancyAidWeightColumn', 'maxBuoyancyAidWeightColumn', 13000, 4010, 3, 0, 'maxBuoyancyAidWeightColumn', 0, -1, -1),
(102108, 'maxSupportedLoadWithoutBuoyancyColumn', 'maxSupportedLoadWithoutBuoyancyColumn', 13000, 4010, 3, 0, 'maxSupportedLoadWithoutBuoyancyColumn', 0, -1, -1),
(102109, 'mooringLoadAllowanceColumn', 'mooringLoadAllowanceColumn', 13000, 4010, 3, 0, 'mooringLoadAllowanceColumn', 0, -1, -1),
(102110, 'riserLoadAllowanceColumn', 'riserLoadAllowanceColumn', 13000, 4010, 3, 0, 'riserLoadAllowanceColumn', 0, -1, -1),
(102112, 'topsidesWeightColumn', 'topsidesWeightColumn', 13000, 4010, 3, 0, 'topsidesWeightColumn', 0, -1, -1),
(300312, 'generalUpgradeColumn', 'generalUpgradeColumn', 13000, 4010, 3, 0, 'generalUpgradeColumn', 0, -1, -1),
(300313, 'maxBuoyancyFactorColumn', 'maxBuoyancyFactorColumn', 13000, 4010, 3, 0, 'maxBuoyancyFactorColumn', 0, -1, -1);
CREATE TABLE tabSEConversionItems (LookUpRowID INT, [dictTypeColumn] DOUBLE, [maxBuoyancyAidWeightColumn] DOUBLE, [maxSupportedLoadWithoutBuoyancyColumn] DOUBLE, [mooringLoadAllowanceColumn] DOUBLE, [riserLoadAllowanceColumn] DOUBLE, [topsidesWeightColumn] DOUBLE, [generalUpgradeColumn] DOUBLE, [maxBuoyancyFactorColumn] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tabSEConversionItems VALUES
(1, 0, 1, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE tabSEScrapWeightsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tabSEScrapWeightsMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(102116, 'scrapWeightColumn', 'scrapWeightColumn', 13000, 4010, 3, 0, 'scrapWeightColumn', 0, -1, -1),
(123430, 'dictTypeColumn', 'dictTypeColumn', 0, 0, 3, 0, 'dictTypeColumn', 0, -1, -1);
CREATE TABLE tabSEScrapWeights (LookUpRowID INT, [scrapWeightColumn] DOUBLE, [dictTypeColumn] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tabSEScrapWeights VALUES
(1, 1, 0, 0, NULL, NULL, NULL),
(2, 1, 1000000, 0, NULL, NULL, NULL);
CREATE TABLE tblGDSSSchdActLinkTypeAAF50Meta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblGDSSSchdActLinkTypeAAF50Meta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(101031, 'SchFixed', 'SchFixed', 0, 0, 3, 0, 'SchFixed', 0, -1, -1),
(101032, 'FinistToStartBoolean', 'FinistToStartBoolean', 0, 0, 3, 0, 'FinistToStartBoolean', 0, -1, -1),
(101033, 'ActTextName', 'ActTextName', 0, 0, 3, 0, 'ActTextName', 0, -1, -1);
CREATE TABLE tblGDSSSchdActLinkTypeAAF50 (LookUpRowID INT, [SchFixed] TEXT, [FinistToStartBoolean] BIT, [ActTextName] TEXT, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblGDSSSchdActLinkTypeAAF50 VALUES
(1, 'Design', 0, 'ProjectManagement', 0, NULL, NULL, NULL),
(2, 'Drilling', 1, 'Design', 0, NULL, NULL, NULL),
(3, 'InstallCommissioning', 1, 'Drilling', 0, NULL, NULL, NULL),
(4, 'Installation', 1, 'InstallCommissioning', 0, NULL, NULL, NULL),
(5, 'TieIn', 1, 'Installation', 0, NULL, NULL, NULL);
CREATE TABLE tblIFConstructionCampSizeMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblIFConstructionCampSizeMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(26102001, 'IF_CCamp_Manhours', 'IF_CCamp_Manhours', 27000, 12020, 3, 0, 'IF_CCamp_Manhours', 0, -1, -1),
(26102002, 'IF_CCamp_Months', 'IF_CCamp_Months', 22000, 6050, 3, 0, 'IF_CCamp_Months', 0, -1, -1);
CREATE TABLE tblIFConstructionCampSize (LookUpRowID INT, [IF_CCamp_Manhours] DOUBLE, [IF_CCamp_Months] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblIFConstructionCampSize VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblMeteringWeightsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblMeteringWeightsMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(132001, 'MMSCFDField', 'MMSCFDField', 37000, 20130, 3, 0, 'MMSCFDField', 0, -1, -1),
(132002, 'WeightTeField', 'WeightTeField', 13000, 4010, 3, 0, 'WeightTeField', 0, -1, -1),
(132003, 'AreaM2Field', 'AreaM2Field', 6000, 2000, 3, 0, 'AreaM2Field', 0, -1, -1);
CREATE TABLE tblMeteringWeights (LookUpRowID INT, [MMSCFDField] DOUBLE, [WeightTeField] DOUBLE, [AreaM2Field] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblMeteringWeights VALUES
(1, 0, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblPFManifoldMassBLCMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblPFManifoldMassBLCMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(23101131, 'PFConDCSOilFlow_23101131', 'PFConDCSOilFlow_23101131', 35000, 17150, 3, 0, 'PFConDCSOilFlow_23101131', 0, -1, -1),
(23101161, 'PFConDCSGasFlow_23101161', 'PFConDCSGasFlow_23101161', 37000, 20130, 3, 0, 'PFConDCSGasFlow_23101161', 0, -1, -1),
(23101191, 'PFConDCSMass_23101191', 'PFConDCSMass_23101191', 13000, 4000, 3, 0, 'PFConDCSMass_23101191', 0, -1, -1),
(23101231, 'PFConDCSOilFlow_23101231', 'PFConDCSOilFlow_23101231', 35000, 17150, 3, 0, 'PFConDCSOilFlow_23101231', 0, -1, -1),
(23101261, 'PFConDCSGasFlow_23101261', 'PFConDCSGasFlow_23101261', 37000, 20130, 3, 0, 'PFConDCSGasFlow_23101261', 0, -1, -1),
(23101291, 'PFConDCSMass_23101291', 'PFConDCSMass_23101291', 13000, 4000, 3, 0, 'PFConDCSMass_23101291', 0, -1, -1),
(23101331, 'PFConCCSOilFlow_23101331', 'PFConCCSOilFlow_23101331', 35000, 17150, 3, 0, 'PFConCCSOilFlow_23101331', 0, -1, -1),
(23101361, 'PFConCCSGasFlow_23101361', 'PFConCCSGasFlow_23101361', 37000, 20130, 3, 0, 'PFConCCSGasFlow_23101361', 0, -1, -1),
(23101391, 'PFConCCSMass_23101391', 'PFConCCSMass_23101391', 13000, 4000, 3, 0, 'PFConCCSMass_23101391', 0, -1, -1),
(23101431, 'PFConCCSOilFlow_23101431', 'PFConCCSOilFlow_23101431', 35000, 17150, 3, 0, 'PFConCCSOilFlow_23101431', 0, -1, -1),
(23101461, 'PFConCCSGasFlow_23101461', 'PFConCCSGasFlow_23101461', 37000, 20130, 3, 0, 'PFConCCSGasFlow_23101461', 0, -1, -1),
(23101491, 'PFConCCSMass_23101491', 'PFConCCSMass_23101491', 13000, 4000, 3, 0, 'PFConCCSMass_23101491', 0, -1, -1),
(23101531, 'PFConBLCOilFlow_23101531', 'PFConBLCOilFlow_23101531', 35000, 17150, 3, 0, 'PFConBLCOilFlow_23101531', 0, -1, -1),
(23101561, 'PFConBLCGasFlow_23101561', 'PFConBLCGasFlow_23101561', 37000, 20130, 3, 0, 'PFConBLCGasFlow_23101561', 0, -1, -1),
(23101591, 'PFConBLCMass_23101591', 'PFConBLCMass_23101591', 13000, 4000, 3, 0, 'PFConBLCMass_23101591', 0, -1, -1),
(23101631, 'PFConBLCOilFlow_23101631', 'PFConBLCOilFlow_23101631', 35000, 17150, 3, 0, 'PFConBLCOilFlow_23101631', 0, -1, -1),
(23101661, 'PFConBLCGasFlow_23101661', 'PFConBLCGasFlow_23101661', 37000, 20130, 3, 0, 'PFConBLCGasFlow_23101661', 0, -1, -1),
(23101691, 'PFConBLCMass_23101691', 'PFConBLCMass_23101691', 13000, 4000, 3, 0, 'PFConBLCMass_23101691', 0, -1, -1);
CREATE TABLE tblPFManifoldMassBLC (LookUpRowID INT, [PFConDCSOilFlow_23101131] DOUBLE, [PFConDCSGasFlow_23101161] DOUBLE, [PFConDCSMass_23101191] DOUBLE, [PFConDCSOilFlow_23101231] DOUBLE, [PFConDCSGasFlow_23101261] DOUBLE, [PFConDCSMass_23101291] DOUBLE, [PFConCCSOilFlow_23101331] DOUBLE, [PFConCCSGasFlow_23101361] DOUBLE, [PFConCCSMass_23101391] DOUBLE, [PFConCCSOilFlow_23101431] DOUBLE, [PFConCCSGasFlow_23101461] DOUBLE, [PFConCCSMass_23101491] DOUBLE, [PFConBLCOilFlow_23101531] DOUBLE, [PFConBLCGasFlow_23101561] DOUBLE, [PFConBLCMass_23101591] DOUBLE, [PFConBLCOilFlow_23101631] DOUBLE, [PFConBLCGasFlow_23101661] DOUBLE, [PFConBLCMass_23101691] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblPFManifoldMassBLC VALUES
(1, 0, 0, 1, 0, 0, 1, 0, 0, 1, 0, 0, 1, 0, 0, 1, 0, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1000000, 1, 1000000, 1000000, 1, 1000000, 1000000, 1, 1000000, 1000000, 1, 1000000, 1000000, 1, 1000000, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblPLOnStationSafetyMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblPLOnStationSafetyMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(102149, 'AddWorstCasePerKm2', 'AddWorstCasePerKm2', 6000, 2000, 3, 0, 'AddWorstCasePerKm2', 0, -1, -1),
(102150, 'MultiplierUpperLimit_m2', 'MultiplierUpperLimit_m2', 6000, 2000, 3, 0, 'MultiplierUpperLimit_m2', 0, -1, -1),
(658730, 'AreaFrom_m2', 'AreaFrom_m2', 6000, 2000, 3, 0, 'AreaFrom_m2', 0, -1, -1),
(659030, 'Power_kW', 'Power_kW', 15000, 7010, 3, 0, 'Power_kW', 0, -1, -1);
CREATE TABLE tblPLOnStationSafety (LookUpRowID INT, [AddWorstCasePerKm2] DOUBLE, [MultiplierUpperLimit_m2] DOUBLE, [AreaFrom_m2] DOUBLE, [Power_kW] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblPLOnStationSafety VALUES
(1, 1, 0, 0, 1, 0, NULL, NULL, NULL),
(2, 1, 1000000, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblPLScheduleMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblPLScheduleMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(102151, 'PLNbrDaysConstructionXLayVersusInstallWT', 'PLNbrDaysConstructionXLayVersusInstallWT', 22000, 6050, 3, 0, 'PLNbrDaysConstructionXLayVersusInstallWT', 0, -1, -1),
(102152, 'PLScheduleLinkStartToFinish', 'PLScheduleLinkStartToFinish', 0, 0, 3, 0, 'PLScheduleLinkStartToFinish', 0, -1, -1),
(102154, 'PLSchedulePhaseActivity', 'PLSchedulePhaseActivity', 0, 0, 3, 0, 'PLSchedulePhaseActivity', 0, -1, -1),
(102155, 'PLScheduleStartsAfterPhase', 'PLScheduleStartsAfterPhase', 0, 0, 3, 0, 'PLScheduleStartsAfterPhase', 0, -1, -1),
(503205, 'PLScheduleLagOfDetailedDesign', 'PLScheduleLagOfDetailedDesign', 22000, 6050, 3, 0, 'PLScheduleLagOfDetailedDesign', 0, -1, -1),
(503215, 'PLScheduleDurationofDetailedDesignPhase', 'PLScheduleDurationofDetailedDesignPhase', 22000, 6050, 3, 0, 'PLScheduleDurationofDetailedDesignPhase', 0, -1, -1),
(503225, 'PLScheduleLagOfMaterials', 'PLScheduleLagOfMaterials', 22000, 6050, 3, 0, 'PLScheduleLagOfMaterials', 0, -1, -1),
(503235, 'PLScheduleDurationofMaterialsPhase', 'PLScheduleDurationofMaterialsPhase', 22000, 6050, 3, 0, 'PLScheduleDurationofMaterialsPhase', 0, -1, -1),
(503245, 'PLScheduleLagOfConstruction', 'PLScheduleLagOfConstruction', 22000, 6050, 3, 0, 'PLScheduleLagOfConstruction', 0, -1, -1);
CREATE TABLE tblPLSchedule (LookUpRowID INT, [PLNbrDaysConstructionXLayVersusInstallWT] DOUBLE, [PLScheduleLinkStartToFinish] BIT, [PLSchedulePhaseActivity] TEXT, [PLScheduleStartsAfterPhase] TEXT, [PLScheduleLagOfDetailedDesign] DOUBLE, [PLScheduleDurationofDetailedDesignPhase] DOUBLE, [PLScheduleLagOfMaterials] DOUBLE, [PLScheduleDurationofMaterialsPhase] DOUBLE, [PLScheduleLagOfConstruction] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblPLSchedule VALUES
(1, 0, 1, 'ProjectManagement', 'Design', 1, 1, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 500000, 0, 'Design', 'Materials', 1, 1, 1, 1, 1, 0, NULL, NULL, NULL),
(3, 1000000, 0, 'Materials', 'Construction', 1, 1, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblPRDepuraterAreaMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblPRDepuraterAreaMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(621150, 'Mbpd', 'Mbpd', 35000, 17160, 3, 0, 'Mbpd', 0, -1, -1),
(621151, 'AreaSqM', 'AreaSqM', 6000, 2000, 3, 0, 'AreaSqM', 0, -1, -1);
CREATE TABLE tblPRDepuraterArea (LookUpRowID INT, [Mbpd] DOUBLE, [AreaSqM] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblPRDepuraterArea VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblPRDepuraterNoOfTrainsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblPRDepuraterNoOfTrainsMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100983, 'Mbpd', 'Mbpd', 35000, 17160, 3, 0, 'Mbpd', 0, -1, -1),
(100984, 'NoOfTrains', 'NoOfTrains', 35000, 17160, 3, 0, 'NoOfTrains', 0, -1, -1);
CREATE TABLE tblPRDepuraterNoOfTrains (LookUpRowID INT, [Mbpd] DOUBLE, [NoOfTrains] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblPRDepuraterNoOfTrains VALUES
(1, 1, 1, 0, NULL, NULL, NULL),
(2, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblPRDepuraterPowerMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblPRDepuraterPowerMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(621160, 'Mbpd', 'Mbpd', 35000, 17160, 3, 0, 'Mbpd', 0, -1, -1),
(621161, 'PowerKw', 'PowerKw', 15000, 7010, 3, 0, 'PowerKw', 0, -1, -1);
CREATE TABLE tblPRDepuraterPower (LookUpRowID INT, [Mbpd] DOUBLE, [PowerKw] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblPRDepuraterPower VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblPRDepuraterWeightMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblPRDepuraterWeightMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(621140, 'Mbpd', 'Mbpd', 35000, 17160, 3, 0, 'Mbpd', 0, -1, -1),
(621141, 'WeightTe', 'WeightTe', 13000, 4010, 3, 0, 'WeightTe', 0, -1, -1);
CREATE TABLE tblPRDepuraterWeight (LookUpRowID INT, [Mbpd] DOUBLE, [WeightTe] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblPRDepuraterWeight VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblPRFlashDrumAreaMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblPRFlashDrumAreaMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(621110, 'Mbpd', 'Mbpd', 35000, 17160, 3, 0, 'Mbpd', 0, -1, -1),
(621111, 'AreaSqM', 'AreaSqM', 6000, 2000, 3, 0, 'AreaSqM', 0, -1, -1);
CREATE TABLE tblPRFlashDrumArea (LookUpRowID INT, [Mbpd] DOUBLE, [AreaSqM] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblPRFlashDrumArea VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblPRFlashDrumNoOfTrainsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblPRFlashDrumNoOfTrainsMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100981, 'Mbpd', 'Mbpd', 35000, 17160, 3, 0, 'Mbpd', 0, -1, -1),
(100982, 'NoOfTrains', 'NoOfTrains', 35000, 17160, 3, 0, 'NoOfTrains', 0, -1, -1);
CREATE TABLE tblPRFlashDrumNoOfTrains (LookUpRowID INT, [Mbpd] DOUBLE, [NoOfTrains] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblPRFlashDrumNoOfTrains VALUES
(1, 1, 1, 0, NULL, NULL, NULL),
(2, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblPRFlashDrumWeightMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblPRFlashDrumWeightMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(621100, 'Mbpd', 'Mbpd', 35000, 17160, 3, 0, 'Mbpd', 0, -1, -1),
(621101, 'WeightTe', 'WeightTe', 13000, 4010, 3, 0, 'WeightTe', 0, -1, -1);
CREATE TABLE tblPRFlashDrumWeight (LookUpRowID INT, [Mbpd] DOUBLE, [WeightTe] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblPRFlashDrumWeight VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblPRTPSAreaMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblPRTPSAreaMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(621130, 'Mbpd', 'Mbpd', 35000, 17160, 3, 0, 'Mbpd', 0, -1, -1),
(621131, 'AreaSqM', 'AreaSqM', 6000, 2000, 3, 0, 'AreaSqM', 0, -1, -1);
CREATE TABLE tblPRTPSArea (LookUpRowID INT, [Mbpd] DOUBLE, [AreaSqM] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblPRTPSArea VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblPRTPSNoOfTrainsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblPRTPSNoOfTrainsMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100979, 'Mbpd', 'Mbpd', 35000, 17160, 3, 0, 'Mbpd', 0, -1, -1),
(100980, 'NoOfTrains', 'NoOfTrains', 35000, 17160, 3, 0, 'NoOfTrains', 0, -1, -1);
CREATE TABLE tblPRTPSNoOfTrains (LookUpRowID INT, [Mbpd] DOUBLE, [NoOfTrains] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblPRTPSNoOfTrains VALUES
(1, 1, 1, 0, NULL, NULL, NULL),
(2, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblPRTPSWeightMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblPRTPSWeightMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(621120, 'Mbpd', 'Mbpd', 35000, 17160, 3, 0, 'Mbpd', 0, -1, -1),
(621121, 'WeightTe', 'WeightTe', 13000, 4010, 3, 0, 'WeightTe', 0, -1, -1);
CREATE TABLE tblPRTPSWeight (LookUpRowID INT, [Mbpd] DOUBLE, [WeightTe] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblPRTPSWeight VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblPumpElectricDriverPowerWeightMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblPumpElectricDriverPowerWeightMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(2265, 'Power_2265', 'Power_2265', 15000, 7020, 3, 0, 'Power_2265', 0, -1, -1),
(2267, 'Weight_2267', 'Weight_2267', 13000, 4000, 3, 0, 'Weight_2267', 0, -1, -1);
CREATE TABLE tblPumpElectricDriverPowerWeight (LookUpRowID INT, [Power_2265] DOUBLE, [Weight_2267] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblPumpElectricDriverPowerWeight VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblPumpPowerWeightMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblPumpPowerWeightMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(2235, 'Power_2235', 'Power_2235', 15000, 7020, 3, 0, 'Power_2235', 0, -1, -1),
(2237, 'Weight_2237', 'Weight_2237', 13000, 4000, 3, 0, 'Weight_2237', 0, -1, -1);
CREATE TABLE tblPumpPowerWeight (LookUpRowID INT, [Power_2235] DOUBLE, [Weight_2237] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblPumpPowerWeight VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblRtfLngUnloadingMooringDataFromLngShipSizeMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblRtfLngUnloadingMooringDataFromLngShipSizeMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100733, 'ShipSize', 'ShipSize', 9000, 16000, 3, 0, 'ShipSize', 0, -1, -1),
(100734, 'JettyOperatingWidth', 'JettyOperatingWidth', 1000, 1000, 3, 0, 'JettyOperatingWidth', 0, -1, -1),
(30104003, 'inaDockOperatingWidth', 'inaDockOperatingWidth', 1000, 1000, 3, 0, 'inaDockOperatingWidth', 0, -1, -1),
(30104004, 'inaDockManoeuvringSpace', 'inaDockManoeuvringSpace', 1000, 1000, 3, 0, 'inaDockManoeuvringSpace', 0, -1, -1);
CREATE TABLE tblRtfLngUnloadingMooringDataFromLngShipSize (LookUpRowID INT, [ShipSize] DOUBLE, [JettyOperatingWidth] DOUBLE, [inaDockOperatingWidth] DOUBLE, [inaDockManoeuvringSpace] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblRtfLngUnloadingMooringDataFromLngShipSize VALUES
(1, 0, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblRtfOnAirSeparationUnitSizeMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblRtfOnAirSeparationUnitSizeMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(30103434, 'RtfOnAirSeparationUnitSizeMaximumMMscfd', 'RtfOnAirSeparationUnitSizeMaximumMMscfd', 37000, 20130, 3, 0, 'RtfOnAirSeparationUnitSizeMaximumMMscfd', 0, -1, -1),
(30103464, 'Weight_lb', 'Weight_lb', 13000, 4030, 3, 0, 'Weight_lb', 0, -1, -1),
(30103494, 'Width_ft', 'Width_ft', 6000, 2060, 3, 0, 'Width_ft', 0, -1, -1),
(30103524, 'RequiredAirPowerkW', 'RequiredAirPowerkW', 15000, 7010, 3, 0, 'RequiredAirPowerkW', 0, -1, -1);
CREATE TABLE tblRtfOnAirSeparationUnitSize (LookUpRowID INT, [RtfOnAirSeparationUnitSizeMaximumMMscfd] DOUBLE, [Weight_lb] DOUBLE, [Width_ft] DOUBLE, [RequiredAirPowerkW] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblRtfOnAirSeparationUnitSize VALUES
(1, 0, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblRtfOnLngUnloadingRateMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblRtfOnLngUnloadingRateMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100977, 'UnloadingSpeedLimited', 'UnloadingSpeedLimited', 1000, 1070, 3, 0, 'UnloadingSpeedLimited', 0, -1, -1),
(100978, 'Speed_m3perHr1Arms', 'Speed_m3perHr1Arms', 99000, 67010, 3, 0, 'Speed_m3perHr1Arms', 0, -1, -1);
CREATE TABLE tblRtfOnLngUnloadingRate (LookUpRowID INT, [UnloadingSpeedLimited] DOUBLE, [Speed_m3perHr1Arms] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblRtfOnLngUnloadingRate VALUES
(1, 0, 96000, 0, NULL, NULL, NULL),
(2, 1000000, 96000, 0, NULL, NULL, NULL);
CREATE TABLE tblRtfOnLoadCommonSchedulingMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblRtfOnLoadCommonSchedulingMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(242, 'ConstructionDaysTank36Ni', 'ConstructionDaysTank36Ni', 22000, 6050, 3, 0, 'ConstructionDaysTank36Ni', 0, -1, -1),
(243, 'ConstructionDaysTank3GMembranePrestressed', 'ConstructionDaysTank3GMembranePrestressed', 22000, 6050, 3, 0, 'ConstructionDaysTank3GMembranePrestressed', 0, -1, -1),
(244, 'ConstructionDaysTank3GMembraneSelfSupporting', 'ConstructionDaysTank3GMembraneSelfSupporting', 22000, 6050, 3, 0, 'ConstructionDaysTank3GMembraneSelfSupporting', 0, -1, -1),
(245, 'ConstructionDaysTank9Ni', 'ConstructionDaysTank9Ni', 22000, 6050, 3, 0, 'ConstructionDaysTank9Ni', 0, -1, -1),
(246, 'ConstructionFactorArctic', 'ConstructionFactorArctic', 22000, 6050, 3, 0, 'ConstructionFactorArctic', 0, -1, -1),
(247, 'ConstructionFactorInPolarIce', 'ConstructionFactorInPolarIce', 22000, 6050, 3, 0, 'ConstructionFactorInPolarIce', 0, -1, -1),
(248, 'ConstructionFactorMangrove', 'ConstructionFactorMangrove', 22000, 6050, 3, 0, 'ConstructionFactorMangrove', 0, -1, -1),
(249, 'ConstructionFactorMarine', 'ConstructionFactorMarine', 22000, 6050, 3, 0, 'ConstructionFactorMarine', 0, -1, -1),
(250, 'ConstructionFactorOnshore', 'ConstructionFactorOnshore', 22000, 6050, 3, 0, 'ConstructionFactorOnshore', 0, -1, -1),
(251, 'ConstructionFactorRugged', 'ConstructionFactorRugged', 22000, 6050, 3, 0, 'ConstructionFactorRugged', 0, -1, -1),
(252, 'ConstructionFactorTransition', 'ConstructionFactorTransition', 22000, 6050, 3, 0, 'ConstructionFactorTransition', 0, -1, -1),
(272, 'ConstructionManhourUnitsFactorArctic', 'ConstructionManhourUnitsFactorArctic', 22000, 6050, 3, 0, 'ConstructionManhourUnitsFactorArctic', 0, -1, -1),
(273, 'ConstructionManhourUnitsFactorInPolarIce', 'ConstructionManhourUnitsFactorInPolarIce', 22000, 6050, 3, 0, 'ConstructionManhourUnitsFactorInPolarIce', 0, -1, -1),
(274, 'ConstructionManhourUnitsFactorMangrove', 'ConstructionManhourUnitsFactorMangrove', 22000, 6050, 3, 0, 'ConstructionManhourUnitsFactorMangrove', 0, -1, -1),
(275, 'ConstructionManhourUnitsFactorMarine', 'ConstructionManhourUnitsFactorMarine', 22000, 6050, 3, 0, 'ConstructionManhourUnitsFactorMarine', 0, -1, -1),
(276, 'ConstructionManhourUnitsFactorOnshore', 'ConstructionManhourUnitsFactorOnshore', 22000, 6050, 3, 0, 'ConstructionManhourUnitsFactorOnshore', 0, -1, -1),
(277, 'ConstructionManhourUnitsFactorRugged', 'ConstructionManhourUnitsFactorRugged', 22000, 6050, 3, 0, 'ConstructionManhourUnitsFactorRugged', 0, -1, -1),
(278, 'ConstructionManhourUnitsFactorTransition', 'ConstructionManhourUnitsFactorTransition', 22000, 6050, 3, 0, 'ConstructionManhourUnitsFactorTransition', 0, -1, -1),
(279, 'ConstructionManhourUnitsLngFlowlineArctic', 'ConstructionManhourUnitsLngFlowlineArctic', 22000, 6050, 3, 0, 'ConstructionManhourUnitsLngFlowlineArctic', 0, -1, -1),
(280, 'ConstructionManhourUnitsLngFlowlineInPolarIce', 'ConstructionManhourUnitsLngFlowlineInPolarIce', 22000, 6050, 3, 0, 'ConstructionManhourUnitsLngFlowlineInPolarIce', 0, -1, -1),
(281, 'ConstructionManhourUnitsLngFlowlineMangrove', 'ConstructionManhourUnitsLngFlowlineMangrove', 22000, 6050, 3, 0, 'ConstructionManhourUnitsLngFlowlineMangrove', 0, -1, -1),
(282, 'ConstructionManhourUnitsLngFlowlineMarine', 'ConstructionManhourUnitsLngFlowlineMarine', 22000, 6050, 3, 0, 'ConstructionManhourUnitsLngFlowlineMarine', 0, -1, -1),
(283, 'ConstructionManhourUnitsLngFlowlineOnshore', 'ConstructionManhourUnitsLngFlowlineOnshore', 22000, 6050, 3, 0, 'ConstructionManhourUnitsLngFlowlineOnshore', 0, -1, -1),
(284, 'ConstructionManhourUnitsLngFlowlineRugged', 'ConstructionManhourUnitsLngFlowlineRugged', 22000, 6050, 3, 0, 'ConstructionManhourUnitsLngFlowlineRugged', 0, -1, -1),
(285, 'ConstructionManhourUnitsLngFlowlineTransition', 'ConstructionManhourUnitsLngFlowlineTransition', 22000, 6050, 3, 0, 'ConstructionManhourUnitsLngFlowlineTransition', 0, -1, -1),
(809, 'FreightEquipmentImported', 'FreightEquipmentImported', 22000, 6050, 3, 0, 'FreightEquipmentImported', 0, -1, -1),
(810, 'FreightEquipmentLocal', 'FreightEquipmentLocal', 22000, 6050, 3, 0, 'FreightEquipmentLocal', 0, -1, -1),
(811, 'FreightFabYardNonUk', 'FreightFabYardNonUk', 22000, 6050, 3, 0, 'FreightFabYardNonUk', 0, -1, -1),
(812, 'FreightFabYardUk', 'FreightFabYardUk', 22000, 6050, 3, 0, 'FreightFabYardUk', 0, -1, -1),
(1561, 'PrefabricationLabourRatePerManHourElectrical', 'PrefabricationLabourRatePerManHourElectrical', 22000, 6050, 3, 0, 'PrefabricationLabourRatePerManHourElectrical', 0, -1, -1),
(1562, 'PrefabricationLabourRatePerManHourEquipment', 'PrefabricationLabourRatePerManHourEquipment', 22000, 6050, 3, 0, 'PrefabricationLabourRatePerManHourEquipment', 0, -1, -1),
(1563, 'PrefabricationLabourRatePerManHourInstruments', 'PrefabricationLabourRatePerManHourInstruments', 22000, 6050, 3, 0, 'PrefabricationLabourRatePerManHourInstruments', 0, -1, -1),
(1564, 'PrefabricationLabourRatePerManHourOthers', 'PrefabricationLabourRatePerManHourOthers', 22000, 6050, 3, 0, 'PrefabricationLabourRatePerManHourOthers', 0, -1, -1),
(1565, 'PrefabricationLabourRatePerManHourPiping', 'PrefabricationLabourRatePerManHourPiping', 22000, 6050, 3, 0, 'PrefabricationLabourRatePerManHourPiping', 0, -1, -1),
(1566, 'PrefabricationLabourRatePerManHourPipingCryogenic', 'PrefabricationLabourRatePerManHourPipingCryogenic', 22000, 6050, 3, 0, 'PrefabricationLabourRatePerManHourPipingCryogenic', 0, -1, -1),
(1567, 'PrefabricationLabourRatePerManHourSteel', 'PrefabricationLabourRatePerManHourSteel', 22000, 6050, 3, 0, 'PrefabricationLabourRatePerManHourSteel', 0, -1, -1),
(1569, 'PrefabricationManHourPerTonneElectrical', 'PrefabricationManHourPerTonneElectrical', 22000, 6050, 3, 0, 'PrefabricationManHourPerTonneElectrical', 0, -1, -1),
(1570, 'PrefabricationManHourPerTonneEquipment', 'PrefabricationManHourPerTonneEquipment', 22000, 6050, 3, 0, 'PrefabricationManHourPerTonneEquipment', 0, -1, -1),
(1571, 'PrefabricationManHourPerTonneInstruments', 'PrefabricationManHourPerTonneInstruments', 22000, 6050, 3, 0, 'PrefabricationManHourPerTonneInstruments', 0, -1, -1),
(1572, 'PrefabricationManHourPerTonneOthers', 'PrefabricationManHourPerTonneOthers', 22000, 6050, 3, 0, 'PrefabricationManHourPerTonneOthers', 0, -1, -1),
(1573, 'PrefabricationManHourPerTonnePiping', 'PrefabricationManHourPerTonnePiping', 22000, 6050, 3, 0, 'PrefabricationManHourPerTonnePiping', 0, -1, -1),
(1574, 'PrefabricationManHourPerTonneSteel', 'PrefabricationManHourPerTonneSteel', 22000, 6050, 3, 0, 'PrefabricationManHourPerTonneSteel', 0, -1, -1),
(1575, 'PrefabricationManhourPerUserTonnePipingCryogenic', 'PrefabricationManhourPerUserTonnePipingCryogenic', 22000, 6050, 3, 0, 'PrefabricationManhourPerUserTonnePipingCryogenic', 0, -1, -1),
(2443, 'TimeFactorArctic', 'TimeFactorArctic', 22000, 6050, 3, 0, 'TimeFactorArctic', 0, -1, -1),
(2444, 'TimeFactorInPolarIce', 'TimeFactorInPolarIce', 22000, 6050, 3, 0, 'TimeFactorInPolarIce', 0, -1, -1),
(2445, 'TimeFactorMangrove', 'TimeFactorMangrove', 22000, 6050, 3, 0, 'TimeFactorMangrove', 0, -1, -1),
(2446, 'TimeFactorMarine', 'TimeFactorMarine', 22000, 6050, 3, 0, 'TimeFactorMarine', 0, -1, -1),
(2447, 'TimeFactorOnshore', 'TimeFactorOnshore', 22000, 6050, 3, 0, 'TimeFactorOnshore', 0, -1, -1),
(2448, 'TimeFactorRugged', 'TimeFactorRugged', 22000, 6050, 3, 0, 'TimeFactorRugged', 0, -1, -1),
(2449, 'TimeFactorTransition', 'TimeFactorTransition', 22000, 6050, 3, 0, 'TimeFactorTransition', 0, -1, -1),
(100807, 'Design01_Duration', 'Design01_Duration', 22000, 6050, 3, 0, 'Design01_Duration', 0, -1, -1),
(100808, 'EpackTimeAssembly01_Duration', 'EpackTimeAssembly01_Duration', 22000, 6050, 3, 0, 'EpackTimeAssembly01_Duration', 0, -1, -1),
(100809, 'ConstructionStandardTime01_Time', 'ConstructionStandardTime01_Time', 22000, 6050, 3, 0, 'ConstructionStandardTime01_Time', 0, -1, -1),
(100810, 'Design02_Lag', 'Design02_Lag', 22000, 6050, 3, 0, 'Design02_Lag', 0, -1, -1),
(100811, 'Prefab_TimeOfConnection_LNGStrategy', 'Prefab_TimeOfConnection_LNGStrategy', 22000, 6050, 3, 0, 'Prefab_TimeOfConnection_LNGStrategy', 0, -1, -1),
(100812, 'EpackTimeAssembly10_Lag', 'EpackTimeAssembly10_Lag', 22000, 6050, 3, 0, 'EpackTimeAssembly10_Lag', 0, -1, -1),
(100838, 'Operation01_OperationBeginning', 'Operation01_OperationBeginning', 27000, 12020, 3, 0, 'Operation01_OperationBeginning', 0, -1, -1),
(100839, 'Prefabrication09_IsParallelTask', 'Prefabrication09_IsParallelTask', 0, 0, 3, 0, 'Prefabrication09_IsParallelTask', 0, -1, -1),
(100840, 'Prefabrication05_PreviousOperation', 'Prefabrication05_PreviousOperation', 0, 0, 3, 0, 'Prefabrication05_PreviousOperation', 0, -1, -1);
CREATE TABLE tblRtfOnLoadCommonScheduling (LookUpRowID INT, [ConstructionDaysTank36Ni] DOUBLE, [ConstructionDaysTank3GMembranePrestressed] DOUBLE, [ConstructionDaysTank3GMembraneSelfSupporting] DOUBLE, [ConstructionDaysTank9Ni] DOUBLE, [ConstructionFactorArctic] DOUBLE, [ConstructionFactorInPolarIce] DOUBLE, [ConstructionFactorMangrove] DOUBLE, [ConstructionFactorMarine] DOUBLE, [ConstructionFactorOnshore] DOUBLE, [ConstructionFactorRugged] DOUBLE, [ConstructionFactorTransition] DOUBLE, [ConstructionManhourUnitsFactorArctic] DOUBLE, [ConstructionManhourUnitsFactorInPolarIce] DOUBLE, [ConstructionManhourUnitsFactorMangrove] DOUBLE, [ConstructionManhourUnitsFactorMarine] DOUBLE, [ConstructionManhourUnitsFactorOnshore] DOUBLE, [ConstructionManhourUnitsFactorRugged] DOUBLE, [ConstructionManhourUnitsFactorTransition] DOUBLE, [ConstructionManhourUnitsLngFlowlineArctic] DOUBLE, [ConstructionManhourUnitsLngFlowlineInPolarIce] DOUBLE, [ConstructionManhourUnitsLngFlowlineMangrove] DOUBLE, [ConstructionManhourUnitsLngFlowlineMarine] DOUBLE, [ConstructionManhourUnitsLngFlowlineOnshore] DOUBLE, [ConstructionManhourUnitsLngFlowlineRugged] DOUBLE, [ConstructionManhourUnitsLngFlowlineTransition] DOUBLE, [FreightEquipmentImported] DOUBLE, [FreightEquipmentLocal] DOUBLE, [FreightFabYardNonUk] DOUBLE, [FreightFabYardUk] DOUBLE, [PrefabricationLabourRatePerManHourElectrical] DOUBLE, [PrefabricationLabourRatePerManHourEquipment] DOUBLE, [PrefabricationLabourRatePerManHourInstruments] DOUBLE, [PrefabricationLabourRatePerManHourOthers] DOUBLE, [PrefabricationLabourRatePerManHourPiping] DOUBLE, [PrefabricationLabourRatePerManHourPipingCryogenic] DOUBLE, [PrefabricationLabourRatePerManHourSteel] DOUBLE, [PrefabricationManHourPerTonneElectrical] DOUBLE, [PrefabricationManHourPerTonneEquipment] DOUBLE, [PrefabricationManHourPerTonneInstruments] DOUBLE, [PrefabricationManHourPerTonneOthers] DOUBLE, [PrefabricationManHourPerTonnePiping] DOUBLE, [PrefabricationManHourPerTonneSteel] DOUBLE, [PrefabricationManhourPerUserTonnePipingCryogenic] DOUBLE, [TimeFactorArctic] DOUBLE, [TimeFactorInPolarIce] DOUBLE, [TimeFactorMangrove] DOUBLE, [TimeFactorMarine] DOUBLE, [TimeFactorOnshore] DOUBLE, [TimeFactorRugged] DOUBLE, [TimeFactorTransition] DOUBLE, [Design01_Duration] DOUBLE, [EpackTimeAssembly01_Duration] DOUBLE, [ConstructionStandardTime01_Time] DOUBLE, [Design02_Lag] DOUBLE, [Prefab_TimeOfConnection_LNGStrategy] DOUBLE, [EpackTimeAssembly10_Lag] DOUBLE, [Operation01_OperationBeginning] TEXT, [Prefabrication09_IsParallelTask] BIT, [Prefabrication05_PreviousOperation] TEXT, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblRtfOnLoadCommonScheduling VALUES
(1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 'row1', 1, 'row1', 0, NULL, NULL, NULL),
(2, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 'row2', 0, 'row2', 0, NULL, NULL, NULL);
CREATE TABLE tblRtfOnLoadTimeDerivedConstructionTankDaysTimePerSizeMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblRtfOnLoadTimeDerivedConstructionTankDaysTimePerSizeMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100778, 'TimePerLngStorage09_RefLngStorage9NiVolume', 'TimePerLngStorage09_RefLngStorage9NiVolume', 9000, 16000, 3, 0, 'TimePerLngStorage09_RefLngStorage9NiVolume', 0, -1, -1),
(100779, 'TimePerLngStorage15_ConstructionTime9Ni', 'TimePerLngStorage15_ConstructionTime9Ni', 22000, 6050, 3, 0, 'TimePerLngStorage15_ConstructionTime9Ni', 0, -1, -1),
(100780, 'TimePerLngStorage10_RefLngStorage36NiVolume', 'TimePerLngStorage10_RefLngStorage36NiVolume', 9000, 16000, 3, 0, 'TimePerLngStorage10_RefLngStorage36NiVolume', 0, -1, -1),
(100781, 'TimePerLngStorage16_ConstructionTime36Ni', 'TimePerLngStorage16_ConstructionTime36Ni', 22000, 6050, 3, 0, 'TimePerLngStorage16_ConstructionTime36Ni', 0, -1, -1),
(100782, 'TimePerLngStorage11_RefLngStorage3GMembranePrestressedVolume', 'TimePerLngStorage11_RefLngStorage3GMembranePrestressedVolume', 9000, 16000, 3, 0, 'TimePerLngStorage11_RefLngStorage3GMembranePrestressedVolume', 0, -1, -1),
(100783, 'TimePerLngStorage17_ConstructionTime3GMembranePrestressed', 'TimePerLngStorage17_ConstructionTime3GMembranePrestressed', 22000, 6050, 3, 0, 'TimePerLngStorage17_ConstructionTime3GMembranePrestressed', 0, -1, -1),
(100784, 'TimePerLngStorage12_RefLngStorage3GMembraneSelfSupportingVolume', 'TimePerLngStorage12_RefLngStorage3GMembraneSelfSupportingVolume', 9000, 16000, 3, 0, 'TimePerLngStorage12_RefLngStorage3GMembraneSelfSupportingVolume', 0, -1, -1),
(100785, 'TimePerLngStorage18_ConstructionTime3GMembraneSelfSupporting', 'TimePerLngStorage18_ConstructionTime3GMembraneSelfSupporting', 22000, 6050, 3, 0, 'TimePerLngStorage18_ConstructionTime3GMembraneSelfSupporting', 0, -1, -1);
CREATE TABLE tblRtfOnLoadTimeDerivedConstructionTankDaysTimePerSize (LookUpRowID INT, [TimePerLngStorage09_RefLngStorage9NiVolume] DOUBLE, [TimePerLngStorage15_ConstructionTime9Ni] DOUBLE, [TimePerLngStorage10_RefLngStorage36NiVolume] DOUBLE, [TimePerLngStorage16_ConstructionTime36Ni] DOUBLE, [TimePerLngStorage11_RefLngStorage3GMembranePrestressedVolume] DOUBLE, [TimePerLngStorage17_ConstructionTime3GMembranePrestressed] DOUBLE, [TimePerLngStorage12_RefLngStorage3GMembraneSelfSupportingVolume] DOUBLE, [TimePerLngStorage18_ConstructionTime3GMembraneSelfSupporting] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblRtfOnLoadTimeDerivedConstructionTankDaysTimePerSize VALUES
(1, 0, 1, 0, 1, 0, 1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblRtfOnMassBLCMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblRtfOnMassBLCMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100975, 'IndependentVariableName', 'IndependentVariableName', 99000, 67080, 3, 0, 'IndependentVariableName', 0, -1, -1),
(100976, 'DependentVariableUnit', 'DependentVariableUnit', 13000, 4010, 3, 0, 'DependentVariableUnit', 0, -1, -1);
CREATE TABLE tblRtfOnMassBLC (LookUpRowID INT, [IndependentVariableName] DOUBLE, [DependentVariableUnit] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblRtfOnMassBLC VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblRtfOnMassCCSMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblRtfOnMassCCSMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100973, 'IndependentVariableName', 'IndependentVariableName', 99000, 67080, 3, 0, 'IndependentVariableName', 0, -1, -1),
(100974, 'DependentVariableUnit', 'DependentVariableUnit', 13000, 4010, 3, 0, 'DependentVariableUnit', 0, -1, -1);
CREATE TABLE tblRtfOnMassCCS (LookUpRowID INT, [IndependentVariableName] DOUBLE, [DependentVariableUnit] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblRtfOnMassCCS VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblRtfOnMassDCSMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblRtfOnMassDCSMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100971, 'IndependentVariableName', 'IndependentVariableName', 99000, 67080, 3, 0, 'IndependentVariableName', 0, -1, -1),
(100972, 'DependentVariableUnit', 'DependentVariableUnit', 13000, 4010, 3, 0, 'DependentVariableUnit', 0, -1, -1);
CREATE TABLE tblRtfOnMassDCS (LookUpRowID INT, [IndependentVariableName] DOUBLE, [DependentVariableUnit] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblRtfOnMassDCS VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblRtfOnMeteringMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblRtfOnMeteringMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100873, 'MeteringRate', 'MeteringRate', 99000, 67007, 3, 0, 'MeteringRate', 0, -1, -1),
(100874, 'Weight', 'Weight', 13000, 4010, 3, 0, 'Weight', 0, -1, -1),
(100875, 'Area', 'Area', 6000, 2000, 3, 0, 'Area', 0, -1, -1);
CREATE TABLE tblRtfOnMetering (LookUpRowID INT, [MeteringRate] DOUBLE, [Weight] DOUBLE, [Area] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblRtfOnMetering VALUES
(1, 0, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblRtfOnSafetyMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblRtfOnSafetyMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100822, 'Slope1', 'Slope1', 9000, 16000, 3, 0, 'Slope1', 0, -1, -1),
(100823, 'MaximumWtKg', 'MaximumWtKg', 13000, 4010, 3, 0, 'MaximumWtKg', 0, -1, -1),
(100824, 'MaximumWtKg2', 'MaximumWtKg2', 6000, 2000, 3, 0, 'MaximumWtKg2', 0, -1, -1),
(100825, 'MaximumWtKg5', 'MaximumWtKg5', 15000, 7010, 3, 0, 'MaximumWtKg5', 0, -1, -1);
CREATE TABLE tblRtfOnSafety (LookUpRowID INT, [Slope1] DOUBLE, [MaximumWtKg] DOUBLE, [MaximumWtKg2] DOUBLE, [MaximumWtKg5] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblRtfOnSafety VALUES
(1, 0, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblRtfOnUtilFGMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblRtfOnUtilFGMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100869, 'FieldMMscfdFuelGasUse', 'FieldMMscfdFuelGasUse', 37000, 20130, 3, 0, 'FieldMMscfdFuelGasUse', 0, -1, -1),
(100870, 'FieldTeFuelGasUtils', 'FieldTeFuelGasUtils', 13000, 4010, 3, 0, 'FieldTeFuelGasUtils', 0, -1, -1),
(100871, 'Slope1', 'Slope1', 37000, 20130, 3, 0, 'Slope1', 0, -1, -1),
(100872, 'Intercept2', 'Intercept2', 13000, 4010, 3, 0, 'Intercept2', 0, -1, -1);
CREATE TABLE tblRtfOnUtilFG (LookUpRowID INT, [FieldMMscfdFuelGasUse] DOUBLE, [FieldTeFuelGasUtils] DOUBLE, [Slope1] DOUBLE, [Intercept2] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblRtfOnUtilFG VALUES
(1, 0, 1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblRtfOnUtilHMMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblRtfOnUtilHMMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100865, 'FieldHeatingMedium', 'FieldHeatingMedium', 15000, 7020, 3, 0, 'FieldHeatingMedium', 0, -1, -1),
(100866, 'FieldTeHMUtils', 'FieldTeHMUtils', 13000, 4010, 3, 0, 'FieldTeHMUtils', 0, -1, -1),
(100867, 'Slope1', 'Slope1', 51000, 31020, 3, 0, 'Slope1', 0, -1, -1),
(100868, 'Intercept2', 'Intercept2', 13000, 4010, 3, 0, 'Intercept2', 0, -1, -1);
CREATE TABLE tblRtfOnUtilHM (LookUpRowID INT, [FieldHeatingMedium] DOUBLE, [FieldTeHMUtils] DOUBLE, [Slope1] DOUBLE, [Intercept2] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblRtfOnUtilHM VALUES
(1, 0, 1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblSEScheduleLinksMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblSEScheduleLinksMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100819, 'ActivityColumn', 'ActivityColumn', 0, 0, 3, 0, 'ActivityColumn', 0, -1, -1),
(100820, 'HasLinkedToActivityColumn', 'HasLinkedToActivityColumn', 0, 0, 3, 0, 'HasLinkedToActivityColumn', 0, -1, -1),
(100821, 'LinksToColumn', 'LinksToColumn', 0, 0, 3, 0, 'LinksToColumn', 0, -1, -1);
CREATE TABLE tblSEScheduleLinks (LookUpRowID INT, [ActivityColumn] TEXT, [HasLinkedToActivityColumn] BIT, [LinksToColumn] TEXT, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblSEScheduleLinks VALUES
(1, 'Design', 0, 'ProjectManagement', 0, NULL, NULL, NULL),
(2, 'Equipment', 1, 'Design', 0, NULL, NULL, NULL),
(3, 'Materials', 1, 'Design', 0, NULL, NULL, NULL),
(4, 'Fabrication', 1, 'Materials', 0, NULL, NULL, NULL),
(5, 'Installation', 1, 'Fabrication', 0, NULL, NULL, NULL);
CREATE TABLE tblSSScheduleTXFixedMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblSSScheduleTXFixedMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100565, 'NotExist_100565', 'NotExist_100565', 22000, 6050, 3, 0, 'NotExist_100565', 0, -1, -1),
(100566, 'tblSSScheduleFixedEngDesClosed', 'tblSSScheduleFixedEngDesClosed', 22000, 6050, 3, 0, 'tblSSScheduleFixedEngDesClosed', 0, -1, -1),
(100567, 'tblSSScheduleFixedDrill', 'tblSSScheduleFixedDrill', 22000, 6050, 3, 0, 'tblSSScheduleFixedDrill', 0, -1, -1),
(100568, 'tblSSScheduleFixedComplete', 'tblSSScheduleFixedComplete', 22000, 6050, 3, 0, 'tblSSScheduleFixedComplete', 0, -1, -1),
(100569, 'tblSSScheduleFixedLagScheduleEngDesClosed', 'tblSSScheduleFixedLagScheduleEngDesClosed', 22000, 6050, 3, 0, 'tblSSScheduleFixedLagScheduleEngDesClosed', 0, -1, -1),
(100570, 'tblSSScheduleFixedLagScheduleDrill', 'tblSSScheduleFixedLagScheduleDrill', 22000, 6050, 3, 0, 'tblSSScheduleFixedLagScheduleDrill', 0, -1, -1),
(100571, 'tblSSScheduleFixedLagScheduleComplete', 'tblSSScheduleFixedLagScheduleComplete', 22000, 6050, 3, 0, 'tblSSScheduleFixedLagScheduleComplete', 0, -1, -1),
(100572, 'tblSSScheduleFixedLagScheduleInstall', 'tblSSScheduleFixedLagScheduleInstall', 22000, 6050, 3, 0, 'tblSSScheduleFixedLagScheduleInstall', 0, -1, -1),
(100573, 'tblSSScheduleFixedLagScheduleTieIn', 'tblSSScheduleFixedLagScheduleTieIn', 22000, 6050, 3, 0, 'tblSSScheduleFixedLagScheduleTieIn', 0, -1, -1),
(100574, 'NInstall_FixedSub', 'NInstall_FixedSub', 0, 0, 3, 0, 'NInstall_FixedSub', 0, -1, -1),
(100660, 'NotExist_100660', 'NotExist_100660', 22000, 6050, 3, 0, 'NotExist_100660', 0, -1, -1),
(100661, 'tblSSScheduleFloatEngDesClosed', 'tblSSScheduleFloatEngDesClosed', 22000, 6050, 3, 0, 'tblSSScheduleFloatEngDesClosed', 0, -1, -1),
(100662, 'tblSSScheduleFloatDrill', 'tblSSScheduleFloatDrill', 22000, 6050, 3, 0, 'tblSSScheduleFloatDrill', 0, -1, -1),
(100663, 'tblSSScheduleFloatComplete', 'tblSSScheduleFloatComplete', 22000, 6050, 3, 0, 'tblSSScheduleFloatComplete', 0, -1, -1),
(100664, 'tblSSScheduleFloatLagScheduleEngDesClosed', 'tblSSScheduleFloatLagScheduleEngDesClosed', 22000, 6050, 3, 0, 'tblSSScheduleFloatLagScheduleEngDesClosed', 0, -1, -1),
(100665, 'tblSSScheduleFloatLagScheduleDrill', 'tblSSScheduleFloatLagScheduleDrill', 22000, 6050, 3, 0, 'tblSSScheduleFloatLagScheduleDrill', 0, -1, -1),
(100666, 'tblSSScheduleFloatLagScheduleComplete', 'tblSSScheduleFloatLagScheduleComplete', 22000, 6050, 3, 0, 'tblSSScheduleFloatLagScheduleComplete', 0, -1, -1),
(100667, 'tblSSScheduleFloatLagScheduleInstall', 'tblSSScheduleFloatLagScheduleInstall', 22000, 6050, 3, 0, 'tblSSScheduleFloatLagScheduleInstall', 0, -1, -1),
(100668, 'tblSSScheduleFloatLagScheduleTieIn', 'tblSSScheduleFloatLagScheduleTieIn', 22000, 6050, 3, 0, 'tblSSScheduleFloatLagScheduleTieIn', 0, -1, -1),
(100669, 'NInstall_FloatSub', 'NInstall_FloatSub', 0, 0, 3, 0, 'NInstall_FloatSub', 0, -1, -1);
CREATE TABLE tblSSScheduleTXFixed (LookUpRowID INT, [NotExist_100565] DOUBLE, [tblSSScheduleFixedEngDesClosed] DOUBLE, [tblSSScheduleFixedDrill] DOUBLE, [tblSSScheduleFixedComplete] DOUBLE, [tblSSScheduleFixedLagScheduleEngDesClosed] DOUBLE, [tblSSScheduleFixedLagScheduleDrill] DOUBLE, [tblSSScheduleFixedLagScheduleComplete] DOUBLE, [tblSSScheduleFixedLagScheduleInstall] DOUBLE, [tblSSScheduleFixedLagScheduleTieIn] DOUBLE, [NInstall_FixedSub] DOUBLE, [NotExist_100660] DOUBLE, [tblSSScheduleFloatEngDesClosed] DOUBLE, [tblSSScheduleFloatDrill] DOUBLE, [tblSSScheduleFloatComplete] DOUBLE, [tblSSScheduleFloatLagScheduleEngDesClosed] DOUBLE, [tblSSScheduleFloatLagScheduleDrill] DOUBLE, [tblSSScheduleFloatLagScheduleComplete] DOUBLE, [tblSSScheduleFloatLagScheduleInstall] DOUBLE, [tblSSScheduleFloatLagScheduleTieIn] DOUBLE, [NInstall_FloatSub] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblSSScheduleTXFixed VALUES
(1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, NULL, NULL, NULL),
(2, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1000000, 0, NULL, NULL, NULL);
CREATE TABLE tblScheduleActivityCostDistributionMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblScheduleActivityCostDistributionMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100967, 'ActivityCode', 'ActivityCode', 0, 0, 3, 0, 'ActivityCode', 0, -1, -1),
(100968, 'CostDistributionType', 'CostDistributionType', 0, 0, 3, 0, 'CostDistributionType', 0, -1, -1);
CREATE TABLE tblScheduleActivityCostDistribution (LookUpRowID INT, [ActivityCode] TEXT, [CostDistributionType] TEXT, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblScheduleActivityCostDistribution VALUES
(1, 'Design', 'UNI', 0, NULL, NULL, NULL),
(2, 'Equipment', 'DPD', 0, NULL, NULL, NULL),
(3, 'Materials', 'DPD', 0, NULL, NULL, NULL),
(4, 'Predrilling', 'UNI', 0, NULL, NULL, NULL),
(5, 'Drilling', 'UNI', 0, NULL, NULL, NULL),
(6, 'Procurement', 'DPD', 0, NULL, NULL, NULL),
(7, 'Prefabrication', 'UNI', 0, NULL, NULL, NULL),
(8, 'Fabrication', 'UNI', 0, NULL, NULL, NULL),
(9, 'Construction', 'UNI', 0, NULL, NULL, NULL),
(10, 'Installation', 'UNI', 0, NULL, NULL, NULL),
(11, 'Hookup', 'UNI', 0, NULL, NULL, NULL),
(12, 'TieIn', 'UNI', 0, NULL, NULL, NULL),
(13, 'InstallCommissioning', 'UNI', 0, NULL, NULL, NULL),
(14, 'ProjectManagement', 'UNI', 0, NULL, NULL, NULL),
(15, 'MobilizeToSite', 'UNI', 0, NULL, NULL, NULL),
(16, 'ReadyForOperation', 'UNI', 0, NULL, NULL, NULL);
CREATE TABLE tblScheduleCostDistributionTypesMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblScheduleCostDistributionTypesMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100670, 'Code', 'Code', 0, 0, 3, 0, 'Code', 0, -1, -1),
(100671, 'Period1DownPayment', 'Period1DownPayment', 0, 0, 3, 0, 'Period1DownPayment', 0, -1, -1),
(100672, 'Period2DownPayment', 'Period2DownPayment', 0, 0, 3, 0, 'Period2DownPayment', 0, -1, -1),
(100673, 'Period3DownPayment', 'Period3DownPayment', 0, 0, 3, 0, 'Period3DownPayment', 0, -1, -1),
(100674, 'Period1Time', 'Period1Time', 0, 0, 3, 0, 'Period1Time', 0, -1, -1),
(100675, 'Period2Time', 'Period2Time', 0, 0, 3, 0, 'Period2Time', 0, -1, -1),
(100676, 'Period3Time', 'Period3Time', 0, 0, 3, 0, 'Period3Time', 0, -1, -1);
CREATE TABLE tblScheduleCostDistributionTypes (LookUpRowID INT, [Code] TEXT, [Period1DownPayment] DOUBLE, [Period2DownPayment] DOUBLE, [Period3DownPayment] DOUBLE, [Period1Time] DOUBLE, [Period2Time] DOUBLE, [Period3Time] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblScheduleCostDistributionTypes VALUES
(1, 'DPD', 10, 10, 80, 33, 33, 34, 0, NULL, NULL, NULL),
(2, 'UNI', 33, 33, 34, 33, 33, 34, 0, NULL, NULL, NULL),
(3, 'TRI', 22, 56, 22, 33, 33, 34, 0, NULL, NULL, NULL),
(4, 'CBD', 33, 33, 34, 33, 33, 34, 0, NULL, NULL, NULL),
(5, 'User', 33, 33, 34, 33, 33, 34, 0, NULL, NULL, NULL);
CREATE TABLE tblTFMassBLCMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblTFMassBLCMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100965, 'Interval_m3h', 'Interval_m3h', 35000, 17020, 3, 0, 'Interval_m3h', 0, -1, -1),
(100966, 'SkidWeight_te', 'SkidWeight_te', 13000, 4010, 3, 0, 'SkidWeight_te', 0, -1, -1);
CREATE TABLE tblTFMassBLC (LookUpRowID INT, [Interval_m3h] DOUBLE, [SkidWeight_te] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblTFMassBLC VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblTFMassCCSMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblTFMassCCSMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100963, 'Interval_m3h', 'Interval_m3h', 35000, 17020, 3, 0, 'Interval_m3h', 0, -1, -1),
(100964, 'SkidWeight_te', 'SkidWeight_te', 13000, 4010, 3, 0, 'SkidWeight_te', 0, -1, -1);
CREATE TABLE tblTFMassCCS (LookUpRowID INT, [Interval_m3h] DOUBLE, [SkidWeight_te] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblTFMassCCS VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblTFMassDCSMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblTFMassDCSMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100961, 'Interval_m3h', 'Interval_m3h', 35000, 17020, 3, 0, 'Interval_m3h', 0, -1, -1),
(100962, 'SkidWeight_te', 'SkidWeight_te', 13000, 4010, 3, 0, 'SkidWeight_te', 0, -1, -1);
CREATE TABLE tblTFMassDCS (LookUpRowID INT, [Interval_m3h] DOUBLE, [SkidWeight_te] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblTFMassDCS VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblTXScheduleCExtraMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblTXScheduleCExtraMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100647, 'Moving_Duration_h', 'Moving_Duration_h', 22000, 6020, 3, 0, 'Moving_Duration_h', 0, -1, -1),
(100648, 'Positioning_Duration_h', 'Positioning_Duration_h', 22000, 6020, 3, 0, 'Positioning_Duration_h', 0, -1, -1),
(100649, 'Jacking_Duration_h', 'Jacking_Duration_h', 22000, 6020, 3, 0, 'Jacking_Duration_h', 0, -1, -1),
(100650, 'Lifting_Duration_h', 'Lifting_Duration_h', 22000, 6020, 3, 0, 'Lifting_Duration_h', 0, -1, -1),
(100651, 'AssemblyBoltingAndWelding_Duration_h', 'AssemblyBoltingAndWelding_Duration_h', 22000, 6020, 3, 0, 'AssemblyBoltingAndWelding_Duration_h', 0, -1, -1),
(100652, 'FinalHookup_Duration_h', 'FinalHookup_Duration_h', 22000, 6020, 3, 0, 'FinalHookup_Duration_h', 0, -1, -1),
(100653, 'Moving_Lag_h', 'Moving_Lag_h', 22000, 6020, 3, 0, 'Moving_Lag_h', 0, -1, -1),
(100654, 'Positioning_Lag_h', 'Positioning_Lag_h', 22000, 6020, 3, 0, 'Positioning_Lag_h', 0, -1, -1),
(100655, 'Jacking_Lag_h', 'Jacking_Lag_h', 22000, 6020, 3, 0, 'Jacking_Lag_h', 0, -1, -1),
(100656, 'Lifting_Lag_h', 'Lifting_Lag_h', 22000, 6020, 3, 0, 'Lifting_Lag_h', 0, -1, -1),
(100657, 'AssemblyBoltingAndWelding_Lag_h', 'AssemblyBoltingAndWelding_Lag_h', 22000, 6020, 3, 0, 'AssemblyBoltingAndWelding_Lag_h', 0, -1, -1),
(100658, 'FinalHookup_Lag_h', 'FinalHookup_Lag_h', 22000, 6020, 3, 0, 'FinalHookup_Lag_h', 0, -1, -1),
(100659, 'TopsideTotalWeight_te', 'TopsideTotalWeight_te', 13000, 4010, 3, 0, 'TopsideTotalWeight_te', 0, -1, -1);
CREATE TABLE tblTXScheduleCExtra (LookUpRowID INT, [Moving_Duration_h] DOUBLE, [Positioning_Duration_h] DOUBLE, [Jacking_Duration_h] DOUBLE, [Lifting_Duration_h] DOUBLE, [AssemblyBoltingAndWelding_Duration_h] DOUBLE, [FinalHookup_Duration_h] DOUBLE, [Moving_Lag_h] DOUBLE, [Positioning_Lag_h] DOUBLE, [Jacking_Lag_h] DOUBLE, [Lifting_Lag_h] DOUBLE, [AssemblyBoltingAndWelding_Lag_h] DOUBLE, [FinalHookup_Lag_h] DOUBLE, [TopsideTotalWeight_te] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblTXScheduleCExtra VALUES
(1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, NULL, NULL, NULL),
(2, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1000000, 0, NULL, NULL, NULL);
CREATE TABLE tblTXScheduleFixedIntMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblTXScheduleFixedIntMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100613, 'OperatingWeight_te_3_4', 'OperatingWeight_te_3_4', 13000, 4010, 3, 0, 'OperatingWeight_te_3_4', 0, -1, -1),
(100614, 'Moving_Duration_h', 'Moving_Duration_h', 22000, 6020, 3, 0, 'Moving_Duration_h', 0, -1, -1),
(100615, 'Positioning_Duration_h', 'Positioning_Duration_h', 22000, 6020, 3, 0, 'Positioning_Duration_h', 0, -1, -1),
(100616, 'Jacking_Duration_h', 'Jacking_Duration_h', 22000, 6020, 3, 0, 'Jacking_Duration_h', 0, -1, -1),
(100617, 'Lifting_Duration_h', 'Lifting_Duration_h', 22000, 6020, 3, 0, 'Lifting_Duration_h', 0, -1, -1),
(100618, 'AssemblyBoltingAndWelding_Duration_h', 'AssemblyBoltingAndWelding_Duration_h', 22000, 6020, 3, 0, 'AssemblyBoltingAndWelding_Duration_h', 0, -1, -1),
(100619, 'FinalHookup_Duration_h', 'FinalHookup_Duration_h', 22000, 6020, 3, 0, 'FinalHookup_Duration_h', 0, -1, -1),
(100620, 'Moving_Lag_h', 'Moving_Lag_h', 22000, 6020, 3, 0, 'Moving_Lag_h', 0, -1, -1),
(100621, 'Positioning_Lag_h', 'Positioning_Lag_h', 22000, 6020, 3, 0, 'Positioning_Lag_h', 0, -1, -1),
(100622, 'Jacking_Lag_h', 'Jacking_Lag_h', 22000, 6020, 3, 0, 'Jacking_Lag_h', 0, -1, -1),
(100623, 'Lifting_Lag_h', 'Lifting_Lag_h', 22000, 6020, 3, 0, 'Lifting_Lag_h', 0, -1, -1),
(100624, 'AssemblyBoltingAndWelding_Lag_h', 'AssemblyBoltingAndWelding_Lag_h', 22000, 6020, 3, 0, 'AssemblyBoltingAndWelding_Lag_h', 0, -1, -1),
(100625, 'FinalHookup_Lag_h', 'FinalHookup_Lag_h', 22000, 6020, 3, 0, 'FinalHookup_Lag_h', 0, -1, -1);
CREATE TABLE tblTXScheduleFixedInt (LookUpRowID INT, [OperatingWeight_te_3_4] DOUBLE, [Moving_Duration_h] DOUBLE, [Positioning_Duration_h] DOUBLE, [Jacking_Duration_h] DOUBLE, [Lifting_Duration_h] DOUBLE, [AssemblyBoltingAndWelding_Duration_h] DOUBLE, [FinalHookup_Duration_h] DOUBLE, [Moving_Lag_h] DOUBLE, [Positioning_Lag_h] DOUBLE, [Jacking_Lag_h] DOUBLE, [Lifting_Lag_h] DOUBLE, [AssemblyBoltingAndWelding_Lag_h] DOUBLE, [FinalHookup_Lag_h] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblTXScheduleFixedInt VALUES
(1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblTXScheduleFixedModMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblTXScheduleFixedModMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100600, 'OperatingWeight_te_3_4', 'OperatingWeight_te_3_4', 13000, 4010, 3, 0, 'OperatingWeight_te_3_4', 0, -1, -1),
(100601, 'Moving_Duration_h', 'Moving_Duration_h', 22000, 6020, 3, 0, 'Moving_Duration_h', 0, -1, -1),
(100602, 'Positioning_Duration_h', 'Positioning_Duration_h', 22000, 6020, 3, 0, 'Positioning_Duration_h', 0, -1, -1),
(100603, 'Jacking_Duration_h', 'Jacking_Duration_h', 22000, 6020, 3, 0, 'Jacking_Duration_h', 0, -1, -1),
(100604, 'Lifting_Duration_h', 'Lifting_Duration_h', 22000, 6020, 3, 0, 'Lifting_Duration_h', 0, -1, -1),
(100605, 'AssemblyBoltingAndWelding_Duration_h', 'AssemblyBoltingAndWelding_Duration_h', 22000, 6020, 3, 0, 'AssemblyBoltingAndWelding_Duration_h', 0, -1, -1),
(100606, 'FinalHookup_Duration_h', 'FinalHookup_Duration_h', 22000, 6020, 3, 0, 'FinalHookup_Duration_h', 0, -1, -1),
(100607, 'Moving_Lag_h', 'Moving_Lag_h', 22000, 6020, 3, 0, 'Moving_Lag_h', 0, -1, -1),
(100608, 'Positioning_Lag_h', 'Positioning_Lag_h', 22000, 6020, 3, 0, 'Positioning_Lag_h', 0, -1, -1),
(100609, 'Jacking_Lag_h', 'Jacking_Lag_h', 22000, 6020, 3, 0, 'Jacking_Lag_h', 0, -1, -1),
(100610, 'Lifting_Lag_h', 'Lifting_Lag_h', 22000, 6020, 3, 0, 'Lifting_Lag_h', 0, -1, -1),
(100611, 'AssemblyBoltingAndWelding_Lag_h', 'AssemblyBoltingAndWelding_Lag_h', 22000, 6020, 3, 0, 'AssemblyBoltingAndWelding_Lag_h', 0, -1, -1),
(100612, 'FinalHookup_Lag_h', 'FinalHookup_Lag_h', 22000, 6020, 3, 0, 'FinalHookup_Lag_h', 0, -1, -1);
CREATE TABLE tblTXScheduleFixedMod (LookUpRowID INT, [OperatingWeight_te_3_4] DOUBLE, [Moving_Duration_h] DOUBLE, [Positioning_Duration_h] DOUBLE, [Jacking_Duration_h] DOUBLE, [Lifting_Duration_h] DOUBLE, [AssemblyBoltingAndWelding_Duration_h] DOUBLE, [FinalHookup_Duration_h] DOUBLE, [Moving_Lag_h] DOUBLE, [Positioning_Lag_h] DOUBLE, [Jacking_Lag_h] DOUBLE, [Lifting_Lag_h] DOUBLE, [AssemblyBoltingAndWelding_Lag_h] DOUBLE, [FinalHookup_Lag_h] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblTXScheduleFixedMod VALUES
(1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblTXScheduleFloaterMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblTXScheduleFloaterMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100587, 'OperatingWeight_te_3_4', 'OperatingWeight_te_3_4', 13000, 4010, 3, 0, 'OperatingWeight_te_3_4', 0, -1, -1),
(100588, 'Moving_Duration_h', 'Moving_Duration_h', 22000, 6020, 3, 0, 'Moving_Duration_h', 0, -1, -1),
(100589, 'Positioning_Duration_h', 'Positioning_Duration_h', 22000, 6020, 3, 0, 'Positioning_Duration_h', 0, -1, -1),
(100590, 'Jacking_Duration_h', 'Jacking_Duration_h', 22000, 6020, 3, 0, 'Jacking_Duration_h', 0, -1, -1),
(100591, 'Lifting_Duration_h', 'Lifting_Duration_h', 22000, 6020, 3, 0, 'Lifting_Duration_h', 0, -1, -1),
(100592, 'AssemblyBoltingAndWelding_Duration_h', 'AssemblyBoltingAndWelding_Duration_h', 22000, 6020, 3, 0, 'AssemblyBoltingAndWelding_Duration_h', 0, -1, -1),
(100593, 'FinalHookup_Duration_h', 'FinalHookup_Duration_h', 22000, 6020, 3, 0, 'FinalHookup_Duration_h', 0, -1, -1),
(100594, 'Moving_Lag_h', 'Moving_Lag_h', 22000, 6020, 3, 0, 'Moving_Lag_h', 0, -1, -1),
(100595, 'Positioning_Lag_h', 'Positioning_Lag_h', 22000, 6020, 3, 0, 'Positioning_Lag_h', 0, -1, -1),
(100596, 'Jacking_Lag_h', 'Jacking_Lag_h', 22000, 6020, 3, 0, 'Jacking_Lag_h', 0, -1, -1),
(100597, 'Lifting_Lag_h', 'Lifting_Lag_h', 22000, 6020, 3, 0, 'Lifting_Lag_h', 0, -1, -1),
(100598, 'AssemblyBoltingAndWelding_Lag_h', 'AssemblyBoltingAndWelding_Lag_h', 22000, 6020, 3, 0, 'AssemblyBoltingAndWelding_Lag_h', 0, -1, -1),
(100599, 'FinalHookup_Lag_h', 'FinalHookup_Lag_h', 22000, 6020, 3, 0, 'FinalHookup_Lag_h', 0, -1, -1);
CREATE TABLE tblTXScheduleFloater (LookUpRowID INT, [OperatingWeight_te_3_4] DOUBLE, [Moving_Duration_h] DOUBLE, [Positioning_Duration_h] DOUBLE, [Jacking_Duration_h] DOUBLE, [Lifting_Duration_h] DOUBLE, [AssemblyBoltingAndWelding_Duration_h] DOUBLE, [FinalHookup_Duration_h] DOUBLE, [Moving_Lag_h] DOUBLE, [Positioning_Lag_h] DOUBLE, [Jacking_Lag_h] DOUBLE, [Lifting_Lag_h] DOUBLE, [AssemblyBoltingAndWelding_Lag_h] DOUBLE, [FinalHookup_Lag_h] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblTXScheduleFloater VALUES
(1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblUtilitiesCoolingMediumMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblUtilitiesCoolingMediumMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100859, 'PowerItem', 'PowerItem', 51000, 31020, 3, 0, 'PowerItem', 0, -1, -1),
(100860, 'WeightItem', 'WeightItem', 13000, 4010, 3, 0, 'WeightItem', 0, -1, -1),
(100861, 'MaxCapacity_MW', 'MaxCapacity_MW', 51000, 31020, 3, 0, 'MaxCapacity_MW', 0, -1, -1),
(100862, 'Weight_te', 'Weight_te', 13000, 4010, 3, 0, 'Weight_te', 0, -1, -1);
CREATE TABLE tblUtilitiesCoolingMedium (LookUpRowID INT, [PowerItem] DOUBLE, [WeightItem] DOUBLE, [MaxCapacity_MW] DOUBLE, [Weight_te] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblUtilitiesCoolingMedium VALUES
(1, 0, 1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblUtilitiesFlareSystemMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblUtilitiesFlareSystemMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100915, 'CapacityItem', 'CapacityItem', 37000, 20130, 3, 0, 'CapacityItem', 0, -1, -1),
(100916, 'WeightItem', 'WeightItem', 13000, 4010, 3, 0, 'WeightItem', 0, -1, -1);
CREATE TABLE tblUtilitiesFlareSystem (LookUpRowID INT, [CapacityItem] DOUBLE, [WeightItem] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblUtilitiesFlareSystem VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblUtilitiesHeatingMediumMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblUtilitiesHeatingMediumMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100855, 'PowerItem', 'PowerItem', 51000, 31020, 3, 0, 'PowerItem', 0, -1, -1),
(100856, 'WeightItem', 'WeightItem', 13000, 4010, 3, 0, 'WeightItem', 0, -1, -1),
(100857, 'MaxCapacity_MW', 'MaxCapacity_MW', 51000, 31020, 3, 0, 'MaxCapacity_MW', 0, -1, -1),
(100858, 'Weight_te', 'Weight_te', 13000, 4010, 3, 0, 'Weight_te', 0, -1, -1);
CREATE TABLE tblUtilitiesHeatingMedium (LookUpRowID INT, [PowerItem] DOUBLE, [WeightItem] DOUBLE, [MaxCapacity_MW] DOUBLE, [Weight_te] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblUtilitiesHeatingMedium VALUES
(1, 0, 1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblUtilitiesProducedWaterMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblUtilitiesProducedWaterMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100913, 'CapacityItem', 'CapacityItem', 35000, 17160, 3, 0, 'CapacityItem', 0, -1, -1),
(100914, 'WeightItem', 'WeightItem', 13000, 4010, 3, 0, 'WeightItem', 0, -1, -1);
CREATE TABLE tblUtilitiesProducedWater (LookUpRowID INT, [CapacityItem] DOUBLE, [WeightItem] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblUtilitiesProducedWater VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblUtilitiesSeaWaterLiftSystemMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblUtilitiesSeaWaterLiftSystemMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100852, 'CapacityItem', 'CapacityItem', 35000, 17160, 3, 0, 'CapacityItem', 0, -1, -1),
(100853, 'FloatingWeightItem', 'FloatingWeightItem', 13000, 4010, 3, 0, 'FloatingWeightItem', 0, -1, -1),
(100854, 'FIJWeightItem', 'FIJWeightItem', 13000, 4010, 3, 0, 'FIJWeightItem', 0, -1, -1);
CREATE TABLE tblUtilitiesSeaWaterLiftSystem (LookUpRowID INT, [CapacityItem] DOUBLE, [FloatingWeightItem] DOUBLE, [FIJWeightItem] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblUtilitiesSeaWaterLiftSystem VALUES
(1, 0, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblWEMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblWEMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100741, 'Test_Facilities_Oil', 'Test_Facilities_Oil', 19000, 10010, 3, 0, 'Test_Facilities_Oil', 0, -1, -1),
(100742, 'Test_Facilities_Oil_weight', 'Test_Facilities_Oil_weight', 13000, 4010, 3, 0, 'Test_Facilities_Oil_weight', 0, -1, -1);
CREATE TABLE tblWE (LookUpRowID INT, [Test_Facilities_Oil] DOUBLE, [Test_Facilities_Oil_weight] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblWE VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblWEPigLaunchMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblWEPigLaunchMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100849, 'Prod_Inlet_Prod_inlet_diameter', 'Prod_Inlet_Prod_inlet_diameter', 1000, 1070, 3, 0, 'Prod_Inlet_Prod_inlet_diameter', 0, -1, -1),
(100850, 'Weight', 'Weight', 13000, 4010, 3, 0, 'Weight', 0, -1, -1),
(100851, 'Area', 'Area', 6000, 2000, 3, 0, 'Area', 0, -1, -1);
CREATE TABLE tblWEPigLaunch (LookUpRowID INT, [Prod_Inlet_Prod_inlet_diameter] DOUBLE, [Weight] DOUBLE, [Area] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblWEPigLaunch VALUES
(1, 0, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblWIFineFilterWeightsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblWIFineFilterWeightsMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100845, 'CAPACITY', 'CAPACITY', 35000, 17030, 3, 0, 'CAPACITY', 0, -1, -1),
(100846, 'WEIGHT_100846', 'WEIGHT_100846', 13000, 4010, 3, 0, 'WEIGHT_100846', 0, -1, -1),
(100847, 'throughput', 'throughput', 35000, 17030, 3, 0, 'throughput', 0, -1, -1),
(100848, 'weight_100848', 'weight_100848', 13000, 4010, 3, 0, 'weight_100848', 0, -1, -1);
CREATE TABLE tblWIFineFilterWeights (LookUpRowID INT, [CAPACITY] DOUBLE, [WEIGHT_100846] DOUBLE, [throughput] DOUBLE, [weight_100848] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblWIFineFilterWeights VALUES
(1, 0, 1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblWIVacuumDeaeratorWeightsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblWIVacuumDeaeratorWeightsMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100841, 'CAPACITY', 'CAPACITY', 35000, 17030, 3, 0, 'CAPACITY', 0, -1, -1),
(100842, 'WEIGHT_100842', 'WEIGHT_100842', 13000, 4010, 3, 0, 'WEIGHT_100842', 0, -1, -1),
(100843, 'throughput', 'throughput', 35000, 17030, 3, 0, 'throughput', 0, -1, -1),
(100844, 'weight_100844', 'weight_100844', 13000, 4010, 3, 0, 'weight_100844', 0, -1, -1);
CREATE TABLE tblWIVacuumDeaeratorWeights (LookUpRowID INT, [CAPACITY] DOUBLE, [WEIGHT_100842] DOUBLE, [throughput] DOUBLE, [weight_100844] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblWIVacuumDeaeratorWeights VALUES
(1, 0, 1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE Overall (ContractingStrategyName TEXT, CreatedTime DATETIME, CreatedBy TEXT, LastModified DATETIME, LastModifiedBy TEXT, [GUID] TEXT, VersionMajor SMALLINT, VersionMinor SMALLINT, VersionRevision SMALLINT, IsTemplate BIT);
INSERT INTO Overall VALUES ('Technical data', '2024-01-01 00:00:00', 'Questor', '2024-01-01 00:00:00', 'Questor', '{00000000-0000-0000-0000-000000000002}', 8, 0, 0, -1);
