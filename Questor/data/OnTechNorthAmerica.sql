-- OnTechNorthAmerica.sql: onshore technical database of region North America, in plain SQL text,
-- written by make_sql.py from the program's callers (each data item and table it looks up
-- has a row with a plain value). The OleDb stand-in (stubs/OleDb) builds the SQLite database from
-- this text the first time the program opens the file.

CREATE TABLE TechnicalData (DataID INT PRIMARY KEY, enumName TEXT, DataValue DOUBLE, UnitTypeID INT, UnitID INT, DataPointer TEXT, IsCurrency BIT, CostCentreID INT, ComponentCentreID INT, DataTextReminder TEXT, DataTypeID INT, ShowToUser BIT, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TechnicalData VALUES
(1, 'ADDNLBargeMobilisation', 1, 22000, 6020, NULL, 0, 0, 0, 'ADDNLBargeMobilisation', 0, -1, 0, NULL, NULL, NULL),
(2, 'ADDNLDSVMob', 1, 22000, 6020, NULL, 0, 0, 0, 'ADDNLDSVMob', 0, -1, 0, NULL, NULL, NULL),
(3, 'ADDNLDredgeVesselMobilisation', 1, 22000, 6020, NULL, 0, 0, 0, 'ADDNLDredgeVesselMobilisation', 0, -1, 0, NULL, NULL, NULL),
(4, 'ADDNLInstallationAirPreMobDemand', 1, 22000, 6020, NULL, 0, 0, 0, 'ADDNLInstallationAirPreMobDemand', 0, -1, 0, NULL, NULL, NULL),
(5, 'ADDNLInstallationAirPreMobRisers', 1, 22000, 6030, NULL, 0, 0, 0, 'ADDNLInstallationAirPreMobRisers', 0, -1, 0, NULL, NULL, NULL),
(6, 'ADDNLInstallationMobRisers', 1, 22000, 6030, NULL, 0, 0, 0, 'ADDNLInstallationMobRisers', 0, -1, 0, NULL, NULL, NULL),
(7, 'ANewOnshoreConceptDistanceToCoastalTerminal', 1, 1000, 1000, NULL, 0, 0, 0, 'ANewOnshoreConceptDistanceToCoastalTerminal', 0, -1, 0, NULL, NULL, NULL),
(8, 'ANewOnshoreConceptDistanceToGasExportSite', 1, 1000, 1000, NULL, 0, 0, 0, 'ANewOnshoreConceptDistanceToGasExportSite', 0, -1, 0, NULL, NULL, NULL),
(9, 'ANewOnshoreConceptDistanceToInlandTerminal', 1, 1000, 1000, NULL, 0, 0, 0, 'ANewOnshoreConceptDistanceToInlandTerminal', 0, -1, 0, NULL, NULL, NULL),
(10, 'ANewOnshoreConceptDistanceToLiquidExportLocation', 1, 1000, 1000, NULL, 0, 0, 0, 'ANewOnshoreConceptDistanceToLiquidExportLocation', 0, -1, 0, NULL, NULL, NULL),
(11, 'ANewOnshoreConceptDistanceToMainOnshoreProductionFacility', 1, 1000, 1000, NULL, 0, 0, 0, 'ANewOnshoreConceptDistanceToMainOnshoreProductionFacility', 0, -1, 0, NULL, NULL, NULL),
(12, 'ANewOnshoreConceptDistanceToWaterImportSite', 1, 1000, 1000, NULL, 0, 0, 0, 'ANewOnshoreConceptDistanceToWaterImportSite', 0, -1, 0, NULL, NULL, NULL),
(13, 'ANewOnshoreConceptDistanceToWaterInjectionSite', 1, 1000, 1000, NULL, 0, 0, 0, 'ANewOnshoreConceptDistanceToWaterInjectionSite', 0, -1, 0, NULL, NULL, NULL),
(17, 'AirCoolerExists', 0, 0, 0, NULL, 0, 0, 0, 'AirCoolerExists', 0, -1, 0, NULL, NULL, NULL),
(18, 'AirFuelConsumption', 1, 106000, 73000, NULL, 0, 0, 0, 'AirFuelConsumption', 0, -1, 0, NULL, NULL, NULL),
(20, 'ArmFlowRateMax', NULL, 0, 0, 'ArmFlowRateMax', 0, 0, 0, 'ArmFlowRateMax', 0, -1, 0, NULL, NULL, NULL),
(24, 'AverageSeabedTemperature', 1, 17000, 8010, NULL, 0, 0, 0, 'AverageSeabedTemperature', 0, -1, 0, NULL, NULL, NULL),
(26, 'BULK_TerminalControlAndCommsElectrical', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalControlAndCommsElectrical', 0, -1, 0, NULL, NULL, NULL),
(27, 'BULK_TerminalControlAndCommsInstruments', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalControlAndCommsInstruments', 0, -1, 0, NULL, NULL, NULL),
(28, 'BULK_TerminalControlAndCommsOthers', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalControlAndCommsOthers', 0, -1, 0, NULL, NULL, NULL),
(29, 'BULK_TerminalControlAndCommsPiping', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalControlAndCommsPiping', 0, -1, 0, NULL, NULL, NULL),
(30, 'BULK_TerminalControlAndCommsSteelworks', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalControlAndCommsSteelworks', 0, -1, 0, NULL, NULL, NULL),
(31, 'BULK_TerminalLiquidMeteringElectrical', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalLiquidMeteringElectrical', 0, -1, 0, NULL, NULL, NULL),
(32, 'BULK_TerminalLiquidMeteringInstruments', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalLiquidMeteringInstruments', 0, -1, 0, NULL, NULL, NULL),
(33, 'BULK_TerminalLiquidMeteringOthers', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalLiquidMeteringOthers', 0, -1, 0, NULL, NULL, NULL),
(34, 'BULK_TerminalLiquidMeteringPiping', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalLiquidMeteringPiping', 0, -1, 0, NULL, NULL, NULL),
(35, 'BULK_TerminalLiquidMeteringSteelworks', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalLiquidMeteringSteelworks', 0, -1, 0, NULL, NULL, NULL),
(36, 'BULK_TerminalMarineLoadingElectrical', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalMarineLoadingElectrical', 0, -1, 0, NULL, NULL, NULL),
(37, 'BULK_TerminalMarineLoadingInstruments', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalMarineLoadingInstruments', 0, -1, 0, NULL, NULL, NULL),
(38, 'BULK_TerminalMarineLoadingOthers', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalMarineLoadingOthers', 0, -1, 0, NULL, NULL, NULL),
(39, 'BULK_TerminalMarineLoadingPiping', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalMarineLoadingPiping', 0, -1, 0, NULL, NULL, NULL),
(40, 'BULK_TerminalMarineLoadingSteelworks', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalMarineLoadingSteelworks', 0, -1, 0, NULL, NULL, NULL),
(41, 'BULK_TerminalPowerBatterySystemElectrical', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPowerBatterySystemElectrical', 0, -1, 0, NULL, NULL, NULL),
(42, 'BULK_TerminalPowerBatterySystemInstruments', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPowerBatterySystemInstruments', 0, -1, 0, NULL, NULL, NULL),
(43, 'BULK_TerminalPowerBatterySystemOthers', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPowerBatterySystemOthers', 0, -1, 0, NULL, NULL, NULL),
(44, 'BULK_TerminalPowerBatterySystemPiping', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPowerBatterySystemPiping', 0, -1, 0, NULL, NULL, NULL),
(45, 'BULK_TerminalPowerBatterySystemSteelworks', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPowerBatterySystemSteelworks', 0, -1, 0, NULL, NULL, NULL),
(46, 'BULK_TerminalPowerDistributionElectrical', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPowerDistributionElectrical', 0, -1, 0, NULL, NULL, NULL),
(47, 'BULK_TerminalPowerDistributionInstruments', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPowerDistributionInstruments', 0, -1, 0, NULL, NULL, NULL),
(48, 'BULK_TerminalPowerDistributionOthers', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPowerDistributionOthers', 0, -1, 0, NULL, NULL, NULL),
(49, 'BULK_TerminalPowerDistributionPiping', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPowerDistributionPiping', 0, -1, 0, NULL, NULL, NULL),
(50, 'BULK_TerminalPowerDistributionSteelworks', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPowerDistributionSteelworks', 0, -1, 0, NULL, NULL, NULL),
(51, 'BULK_TerminalPowerEmergencyElectrical', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPowerEmergencyElectrical', 0, -1, 0, NULL, NULL, NULL),
(52, 'BULK_TerminalPowerEmergencyInstruments', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPowerEmergencyInstruments', 0, -1, 0, NULL, NULL, NULL),
(53, 'BULK_TerminalPowerEmergencyOthers', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPowerEmergencyOthers', 0, -1, 0, NULL, NULL, NULL),
(54, 'BULK_TerminalPowerEmergencyPiping', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPowerEmergencyPiping', 0, -1, 0, NULL, NULL, NULL),
(55, 'BULK_TerminalPowerEmergencySteelworks', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPowerEmergencySteelworks', 0, -1, 0, NULL, NULL, NULL),
(56, 'BULK_TerminalPowerGenerationElectrical', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPowerGenerationElectrical', 0, -1, 0, NULL, NULL, NULL),
(57, 'BULK_TerminalPowerGenerationInstruments', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPowerGenerationInstruments', 0, -1, 0, NULL, NULL, NULL),
(58, 'BULK_TerminalPowerGenerationOthers', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPowerGenerationOthers', 0, -1, 0, NULL, NULL, NULL),
(59, 'BULK_TerminalPowerGenerationPiping', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPowerGenerationPiping', 0, -1, 0, NULL, NULL, NULL),
(60, 'BULK_TerminalPowerGenerationSteelworks', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPowerGenerationSteelworks', 0, -1, 0, NULL, NULL, NULL),
(61, 'BULK_TerminalPowerUPSElectrical', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPowerUPSElectrical', 0, -1, 0, NULL, NULL, NULL),
(62, 'BULK_TerminalPowerUPSInstruments', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPowerUPSInstruments', 0, -1, 0, NULL, NULL, NULL),
(63, 'BULK_TerminalPowerUPSOthers', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPowerUPSOthers', 0, -1, 0, NULL, NULL, NULL),
(64, 'BULK_TerminalPowerUPSPiping', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPowerUPSPiping', 0, -1, 0, NULL, NULL, NULL),
(65, 'BULK_TerminalPowerUPSSteelworks', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPowerUPSSteelworks', 0, -1, 0, NULL, NULL, NULL),
(66, 'BULK_TerminalPumpingGasolinesElectrical', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPumpingGasolinesElectrical', 0, -1, 0, NULL, NULL, NULL),
(67, 'BULK_TerminalPumpingGasolinesInstruments', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPumpingGasolinesInstruments', 0, -1, 0, NULL, NULL, NULL),
(68, 'BULK_TerminalPumpingGasolinesOthers', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPumpingGasolinesOthers', 0, -1, 0, NULL, NULL, NULL),
(69, 'BULK_TerminalPumpingGasolinesPiping', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPumpingGasolinesPiping', 0, -1, 0, NULL, NULL, NULL),
(70, 'BULK_TerminalPumpingGasolinesSteelworks', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPumpingGasolinesSteelworks', 0, -1, 0, NULL, NULL, NULL),
(71, 'BULK_TerminalPumpingLPGElectrical', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPumpingLPGElectrical', 0, -1, 0, NULL, NULL, NULL),
(72, 'BULK_TerminalPumpingLPGInstruments', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPumpingLPGInstruments', 0, -1, 0, NULL, NULL, NULL),
(73, 'BULK_TerminalPumpingLPGOthers', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPumpingLPGOthers', 0, -1, 0, NULL, NULL, NULL),
(74, 'BULK_TerminalPumpingLPGPiping', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPumpingLPGPiping', 0, -1, 0, NULL, NULL, NULL),
(75, 'BULK_TerminalPumpingLPGSteelworks', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPumpingLPGSteelworks', 0, -1, 0, NULL, NULL, NULL),
(76, 'BULK_TerminalPumpingNGLElectrical', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPumpingNGLElectrical', 0, -1, 0, NULL, NULL, NULL),
(77, 'BULK_TerminalPumpingNGLInstruments', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPumpingNGLInstruments', 0, -1, 0, NULL, NULL, NULL),
(78, 'BULK_TerminalPumpingNGLOthers', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPumpingNGLOthers', 0, -1, 0, NULL, NULL, NULL),
(79, 'BULK_TerminalPumpingNGLPiping', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPumpingNGLPiping', 0, -1, 0, NULL, NULL, NULL),
(80, 'BULK_TerminalPumpingNGLSteelworks', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPumpingNGLSteelworks', 0, -1, 0, NULL, NULL, NULL),
(81, 'BULK_TerminalPumpingOilElectrical', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPumpingOilElectrical', 0, -1, 0, NULL, NULL, NULL),
(82, 'BULK_TerminalPumpingOilInstruments', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPumpingOilInstruments', 0, -1, 0, NULL, NULL, NULL),
(83, 'BULK_TerminalPumpingOilOthers', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPumpingOilOthers', 0, -1, 0, NULL, NULL, NULL),
(84, 'BULK_TerminalPumpingOilPiping', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPumpingOilPiping', 0, -1, 0, NULL, NULL, NULL),
(85, 'BULK_TerminalPumpingOilSteelworks', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalPumpingOilSteelworks', 0, -1, 0, NULL, NULL, NULL),
(86, 'BULK_TerminalRailLoadingElectrical', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalRailLoadingElectrical', 0, -1, 0, NULL, NULL, NULL),
(87, 'BULK_TerminalRailLoadingInstruments', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalRailLoadingInstruments', 0, -1, 0, NULL, NULL, NULL),
(88, 'BULK_TerminalRailLoadingOthers', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalRailLoadingOthers', 0, -1, 0, NULL, NULL, NULL),
(89, 'BULK_TerminalRailLoadingPiping', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalRailLoadingPiping', 0, -1, 0, NULL, NULL, NULL),
(90, 'BULK_TerminalRailLoadingSteelworks', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalRailLoadingSteelworks', 0, -1, 0, NULL, NULL, NULL),
(91, 'BULK_TerminalRoadLoadingElectrical', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalRoadLoadingElectrical', 0, -1, 0, NULL, NULL, NULL),
(92, 'BULK_TerminalRoadLoadingInstruments', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalRoadLoadingInstruments', 0, -1, 0, NULL, NULL, NULL),
(93, 'BULK_TerminalRoadLoadingOthers', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalRoadLoadingOthers', 0, -1, 0, NULL, NULL, NULL),
(94, 'BULK_TerminalRoadLoadingPiping', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalRoadLoadingPiping', 0, -1, 0, NULL, NULL, NULL),
(95, 'BULK_TerminalRoadLoadingSteelworks', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalRoadLoadingSteelworks', 0, -1, 0, NULL, NULL, NULL),
(96, 'BULK_TerminalStorageAtmosphericElectrical', 1, 92000, 60020, NULL, 0, 0, 0, 'BULK_TerminalStorageAtmosphericElectrical', 0, -1, 0, NULL, NULL, NULL),
(97, 'BULK_TerminalStorageAtmosphericInstruments', 1, 92000, 60020, NULL, 0, 0, 0, 'BULK_TerminalStorageAtmosphericInstruments', 0, -1, 0, NULL, NULL, NULL),
(98, 'BULK_TerminalStorageAtmosphericOthers', 1, 92000, 60020, NULL, 0, 0, 0, 'BULK_TerminalStorageAtmosphericOthers', 0, -1, 0, NULL, NULL, NULL),
(99, 'BULK_TerminalStorageAtmosphericPiping', 1, 92000, 60020, NULL, 0, 0, 0, 'BULK_TerminalStorageAtmosphericPiping', 0, -1, 0, NULL, NULL, NULL),
(100, 'BULK_TerminalStorageAtmosphericSteelworks', 1, 92000, 60020, NULL, 0, 0, 0, 'BULK_TerminalStorageAtmosphericSteelworks', 0, -1, 0, NULL, NULL, NULL),
(101, 'BULK_TerminalStoragePressurisedElectrical', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalStoragePressurisedElectrical', 0, -1, 0, NULL, NULL, NULL),
(102, 'BULK_TerminalStoragePressurisedInstruments', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalStoragePressurisedInstruments', 0, -1, 0, NULL, NULL, NULL),
(103, 'BULK_TerminalStoragePressurisedOthers', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalStoragePressurisedOthers', 0, -1, 0, NULL, NULL, NULL),
(104, 'BULK_TerminalStoragePressurisedPiping', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalStoragePressurisedPiping', 0, -1, 0, NULL, NULL, NULL),
(105, 'BULK_TerminalStoragePressurisedSteelworks', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalStoragePressurisedSteelworks', 0, -1, 0, NULL, NULL, NULL),
(106, 'BULK_TerminalUtilities_ChemicalInjectionAndStorage_Electrical', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_ChemicalInjectionAndStorage_Electrical', 0, -1, 0, NULL, NULL, NULL),
(107, 'BULK_TerminalUtilities_ChemicalInjectionAndStorage_Instruments', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_ChemicalInjectionAndStorage_Instruments', 0, -1, 0, NULL, NULL, NULL),
(108, 'BULK_TerminalUtilities_ChemicalInjectionAndStorage_Others', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_ChemicalInjectionAndStorage_Others', 0, -1, 0, NULL, NULL, NULL),
(109, 'BULK_TerminalUtilities_ChemicalInjectionAndStorage_Piping', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_ChemicalInjectionAndStorage_Piping', 0, -1, 0, NULL, NULL, NULL),
(110, 'BULK_TerminalUtilities_ChemicalInjectionAndStorage_Steelworks', 1, 73000, 50000, NULL, 0, 0, 0, 'BULK_TerminalUtilities_ChemicalInjectionAndStorage_Steelworks', 0, -1, 0, NULL, NULL, NULL),
(111, 'BULK_TerminalUtilities_ClosedDrains_Electrical', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_ClosedDrains_Electrical', 0, -1, 0, NULL, NULL, NULL),
(112, 'BULK_TerminalUtilities_ClosedDrains_Instruments', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_ClosedDrains_Instruments', 0, -1, 0, NULL, NULL, NULL),
(113, 'BULK_TerminalUtilities_ClosedDrains_Others', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_ClosedDrains_Others', 0, -1, 0, NULL, NULL, NULL),
(114, 'BULK_TerminalUtilities_ClosedDrains_Piping', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_ClosedDrains_Piping', 0, -1, 0, NULL, NULL, NULL),
(115, 'BULK_TerminalUtilities_ClosedDrains_Steelworks', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_ClosedDrains_Steelworks', 0, -1, 0, NULL, NULL, NULL),
(116, 'BULK_TerminalUtilities_DieselStorage_Electrical', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_DieselStorage_Electrical', 0, -1, 0, NULL, NULL, NULL),
(117, 'BULK_TerminalUtilities_DieselStorage_Instruments', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_DieselStorage_Instruments', 0, -1, 0, NULL, NULL, NULL),
(118, 'BULK_TerminalUtilities_DieselStorage_Others', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_DieselStorage_Others', 0, -1, 0, NULL, NULL, NULL),
(119, 'BULK_TerminalUtilities_DieselStorage_Piping', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_DieselStorage_Piping', 0, -1, 0, NULL, NULL, NULL),
(120, 'BULK_TerminalUtilities_DieselStorage_Steelworks', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_DieselStorage_Steelworks', 0, -1, 0, NULL, NULL, NULL),
(121, 'BULK_TerminalUtilities_Firefighting_Electrical', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_Firefighting_Electrical', 0, -1, 0, NULL, NULL, NULL),
(122, 'BULK_TerminalUtilities_Firefighting_Instruments', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_Firefighting_Instruments', 0, -1, 0, NULL, NULL, NULL),
(123, 'BULK_TerminalUtilities_Firefighting_Others', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_Firefighting_Others', 0, -1, 0, NULL, NULL, NULL),
(124, 'BULK_TerminalUtilities_Firefighting_Piping', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_Firefighting_Piping', 0, -1, 0, NULL, NULL, NULL),
(125, 'BULK_TerminalUtilities_Firefighting_Steelworks', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_Firefighting_Steelworks', 0, -1, 0, NULL, NULL, NULL),
(126, 'BULK_TerminalUtilities_FlareAndVent_Electrical', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_FlareAndVent_Electrical', 0, -1, 0, NULL, NULL, NULL),
(127, 'BULK_TerminalUtilities_FlareAndVent_Instruments', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_FlareAndVent_Instruments', 0, -1, 0, NULL, NULL, NULL),
(128, 'BULK_TerminalUtilities_FlareAndVent_Others', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_FlareAndVent_Others', 0, -1, 0, NULL, NULL, NULL),
(129, 'BULK_TerminalUtilities_FlareAndVent_Piping', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_FlareAndVent_Piping', 0, -1, 0, NULL, NULL, NULL),
(130, 'BULK_TerminalUtilities_FlareAndVent_Steelworks', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_FlareAndVent_Steelworks', 0, -1, 0, NULL, NULL, NULL),
(131, 'BULK_TerminalUtilities_FuelGas_Electrical', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_FuelGas_Electrical', 0, -1, 0, NULL, NULL, NULL),
(132, 'BULK_TerminalUtilities_FuelGas_Instruments', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_FuelGas_Instruments', 0, -1, 0, NULL, NULL, NULL),
(133, 'BULK_TerminalUtilities_FuelGas_Others', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_FuelGas_Others', 0, -1, 0, NULL, NULL, NULL),
(134, 'BULK_TerminalUtilities_FuelGas_Piping', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_FuelGas_Piping', 0, -1, 0, NULL, NULL, NULL),
(135, 'BULK_TerminalUtilities_FuelGas_Steelworks', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_FuelGas_Steelworks', 0, -1, 0, NULL, NULL, NULL),
(136, 'BULK_TerminalUtilities_InertGas_Electrical', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_InertGas_Electrical', 0, -1, 0, NULL, NULL, NULL),
(137, 'BULK_TerminalUtilities_InertGas_Instruments', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_InertGas_Instruments', 0, -1, 0, NULL, NULL, NULL),
(138, 'BULK_TerminalUtilities_InertGas_Others', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_InertGas_Others', 0, -1, 0, NULL, NULL, NULL),
(139, 'BULK_TerminalUtilities_InertGas_Piping', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_InertGas_Piping', 0, -1, 0, NULL, NULL, NULL),
(140, 'BULK_TerminalUtilities_InertGas_Steelworks', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_InertGas_Steelworks', 0, -1, 0, NULL, NULL, NULL),
(141, 'BULK_TerminalUtilities_InstrumentAndPlantAir_Electrical', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_InstrumentAndPlantAir_Electrical', 0, -1, 0, NULL, NULL, NULL),
(142, 'BULK_TerminalUtilities_InstrumentAndPlantAir_Instruments', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_InstrumentAndPlantAir_Instruments', 0, -1, 0, NULL, NULL, NULL),
(143, 'BULK_TerminalUtilities_InstrumentAndPlantAir_Others', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_InstrumentAndPlantAir_Others', 0, -1, 0, NULL, NULL, NULL),
(144, 'BULK_TerminalUtilities_InstrumentAndPlantAir_Piping', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_InstrumentAndPlantAir_Piping', 0, -1, 0, NULL, NULL, NULL),
(145, 'BULK_TerminalUtilities_InstrumentAndPlantAir_Steelworks', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_InstrumentAndPlantAir_Steelworks', 0, -1, 0, NULL, NULL, NULL),
(146, 'BULK_TerminalUtilities_OpenDrains_Electrical', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_OpenDrains_Electrical', 0, -1, 0, NULL, NULL, NULL),
(147, 'BULK_TerminalUtilities_OpenDrains_Instruments', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_OpenDrains_Instruments', 0, -1, 0, NULL, NULL, NULL),
(148, 'BULK_TerminalUtilities_OpenDrains_Others', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_OpenDrains_Others', 0, -1, 0, NULL, NULL, NULL),
(149, 'BULK_TerminalUtilities_OpenDrains_Piping', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_OpenDrains_Piping', 0, -1, 0, NULL, NULL, NULL),
(150, 'BULK_TerminalUtilities_OpenDrains_Steelworks', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_OpenDrains_Steelworks', 0, -1, 0, NULL, NULL, NULL),
(151, 'BULK_TerminalUtilities_Other_Electrical', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_Other_Electrical', 0, -1, 0, NULL, NULL, NULL),
(152, 'BULK_TerminalUtilities_Other_Instruments', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_Other_Instruments', 0, -1, 0, NULL, NULL, NULL),
(153, 'BULK_TerminalUtilities_Other_Others', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_Other_Others', 0, -1, 0, NULL, NULL, NULL),
(154, 'BULK_TerminalUtilities_Other_Piping', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_Other_Piping', 0, -1, 0, NULL, NULL, NULL),
(155, 'BULK_TerminalUtilities_Other_Steelworks', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_Other_Steelworks', 0, -1, 0, NULL, NULL, NULL),
(156, 'BULK_TerminalUtilities_PlantSteam_Electrical', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_PlantSteam_Electrical', 0, -1, 0, NULL, NULL, NULL),
(157, 'BULK_TerminalUtilities_PlantSteam_Instruments', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_PlantSteam_Instruments', 0, -1, 0, NULL, NULL, NULL),
(158, 'BULK_TerminalUtilities_PlantSteam_Others', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_PlantSteam_Others', 0, -1, 0, NULL, NULL, NULL),
(159, 'BULK_TerminalUtilities_PlantSteam_Piping', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_PlantSteam_Piping', 0, -1, 0, NULL, NULL, NULL),
(160, 'BULK_TerminalUtilities_PlantSteam_Steelworks', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_PlantSteam_Steelworks', 0, -1, 0, NULL, NULL, NULL),
(161, 'BULK_TerminalUtilities_PlantWater_Electrical', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_PlantWater_Electrical', 0, -1, 0, NULL, NULL, NULL),
(162, 'BULK_TerminalUtilities_PlantWater_Instruments', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_PlantWater_Instruments', 0, -1, 0, NULL, NULL, NULL),
(163, 'BULK_TerminalUtilities_PlantWater_Others', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_PlantWater_Others', 0, -1, 0, NULL, NULL, NULL),
(164, 'BULK_TerminalUtilities_PlantWater_Piping', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_PlantWater_Piping', 0, -1, 0, NULL, NULL, NULL),
(165, 'BULK_TerminalUtilities_PlantWater_Steelworks', 1, 0, 0, NULL, 0, 0, 0, 'BULK_TerminalUtilities_PlantWater_Steelworks', 0, -1, 0, NULL, NULL, NULL),
(167, 'BargeMobDemobTimeWithPersonnel', 1, 22000, 6030, NULL, 0, 0, 0, 'BargeMobDemobTimeWithPersonnel', 0, -1, 0, NULL, NULL, NULL),
(170, 'BlastWallDecommMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'BlastWallDecommMhrs', 0, -1, 0, NULL, NULL, NULL),
(171, 'BlastWallRemovalMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'BlastWallRemovalMhrs', 0, -1, 0, NULL, NULL, NULL),
(176, 'CDSWellCompletionRateAutoMultiLateralSatellite', 1, 22000, 6030, NULL, 0, 0, 0, 'CDSWellCompletionRateAutoMultiLateralSatellite', 0, -1, 0, NULL, NULL, NULL),
(177, 'CDSWellCompletionRateCaseHole', 1, 22000, 6030, NULL, 0, 0, 0, 'CDSWellCompletionRateCaseHole', 0, -1, 0, NULL, NULL, NULL),
(178, 'CDSWellCompletionRateOpenHole', 1, 22000, 6030, NULL, 0, 0, 0, 'CDSWellCompletionRateOpenHole', 0, -1, 0, NULL, NULL, NULL),
(179, 'CDSWellCompletionRateVertical', 1, 22000, 6030, NULL, 0, 0, 0, 'CDSWellCompletionRateVertical', 0, -1, 0, NULL, NULL, NULL),
(180, 'CDSWellCompletionRateWaterInjector', 1, 22000, 6030, NULL, 0, 0, 0, 'CDSWellCompletionRateWaterInjector', 0, -1, 0, NULL, NULL, NULL),
(183, 'CO2EmissionsFromOnshoreAviationFuel', 1, 0, 0, NULL, 0, 0, 0, 'CO2EmissionsFromOnshoreAviationFuel', 0, -1, 0, NULL, NULL, NULL),
(184, 'CO2EmissionsFromOnshoreDieselFuel', 1, 0, 0, NULL, 0, 0, 0, 'CO2EmissionsFromOnshoreDieselFuel', 0, -1, 0, NULL, NULL, NULL),
(187, 'CableSystemWt', 1, 13000, 4000, NULL, 0, 0, 0, 'CableSystemWt', 0, -1, 0, NULL, NULL, NULL),
(188, 'CarFuelConsumption', 1, 107000, 74000, NULL, 0, 0, 0, 'CarFuelConsumption', 0, -1, 0, NULL, NULL, NULL),
(189, 'CardUserDefineCertificationCostPercent', 1, 0, 0, NULL, 0, 0, 0, 'CardUserDefineCertificationCostPercent', 0, -1, 0, NULL, NULL, NULL),
(190, 'CardUserDefineCertificationCostPercent_DefaultTypes', 1, 0, 0, NULL, 0, 0, 0, 'CardUserDefineCertificationCostPercent_DefaultTypes', 0, -1, 0, NULL, NULL, NULL),
(192, 'CardUserDefineEquipmentCostFreightPercent', 1, 0, 0, NULL, 0, 0, 0, 'CardUserDefineEquipmentCostFreightPercent', 0, -1, 0, NULL, NULL, NULL),
(193, 'CardUserDefineEquipmentCostFreightPercent_DefaultTypes', 1, 0, 0, NULL, 0, 0, 0, 'CardUserDefineEquipmentCostFreightPercent_DefaultTypes', 0, -1, 0, NULL, NULL, NULL),
(194, 'CardUserDefineInsuranceCostPercent', 1, 0, 0, NULL, 0, 0, 0, 'CardUserDefineInsuranceCostPercent', 0, -1, 0, NULL, NULL, NULL),
(195, 'CardUserDefineInsuranceCostPercent_DefaultTypes', 1, 0, 0, NULL, 0, 0, 0, 'CardUserDefineInsuranceCostPercent_DefaultTypes', 0, -1, 0, NULL, NULL, NULL),
(196, 'CardUserDefineMaterialCostFreightPercent', 1, 0, 0, NULL, 0, 0, 0, 'CardUserDefineMaterialCostFreightPercent', 0, -1, 0, NULL, NULL, NULL),
(197, 'CardUserDefineMaterialCostFreightPercent_DefaultTypes', 1, 0, 0, NULL, 0, 0, 0, 'CardUserDefineMaterialCostFreightPercent_DefaultTypes', 0, -1, 0, NULL, NULL, NULL),
(204, 'ChemicalDosageTopsideOilProcessing', NULL, 0, 0, 'tblUtilitiesChemicalInjection', 0, 0, 0, 'ChemicalDosageTopsideOilProcessing', 0, -1, 0, NULL, NULL, NULL),
(205, 'ChemicalDosageTopsideOther', NULL, 38000, 21000, 'tblUtilitiesChemicalInjection', 0, 0, 0, 'ChemicalDosageTopsideOther', 0, -1, 0, NULL, NULL, NULL),
(206, 'ChemicalDosageTopsideSubsea', NULL, 0, 0, 'tblUtilitiesChemicalInjection', 0, 0, 0, 'ChemicalDosageTopsideSubsea', 0, -1, 0, NULL, NULL, NULL),
(207, 'ChemicalDosageTopsideWaterInjection', NULL, 0, 0, 'tblUtilitiesChemicalInjection', 0, 0, 0, 'ChemicalDosageTopsideWaterInjection', 0, -1, 0, NULL, NULL, NULL),
(209, 'ChemicalInjection_StorageTables', NULL, 0, 0, 'TabTFSafety', 0, 0, 0, 'ChemicalInjection_StorageTables', 0, -1, 0, NULL, NULL, NULL),
(210, 'Civil_BuildingSizindFactor', 1, 0, 0, NULL, 0, 0, 0, 'Civil_BuildingSizindFactor', 0, -1, 0, NULL, NULL, NULL),
(211, 'Civil_SurroundingFactor', 1, 0, 0, NULL, 0, 0, 0, 'Civil_SurroundingFactor', 0, -1, 0, NULL, NULL, NULL),
(212, 'Civil_VehicularSizingFactor', 1, 0, 0, NULL, 0, 0, 0, 'Civil_VehicularSizingFactor', 0, -1, 0, NULL, NULL, NULL),
(229, 'CommsControlDecommMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'CommsControlDecommMhrs', 0, -1, 0, NULL, NULL, NULL),
(230, 'CommsControlRemovalMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'CommsControlRemovalMhrs', 0, -1, 0, NULL, NULL, NULL),
(231, 'Communications_OnSite_te_Item', 1, 13000, 4000, NULL, 0, 0, 0, 'Communications_OnSite_te_Item', 0, -1, 0, NULL, NULL, NULL),
(232, 'Communications_Remote_te_Item', 1, 13000, 4000, NULL, 0, 0, 0, 'Communications_Remote_te_Item', 0, -1, 0, NULL, NULL, NULL),
(233, 'Communications_Unmanned_te_Item', 1, 13000, 4000, NULL, 0, 0, 0, 'Communications_Unmanned_te_Item', 0, -1, 0, NULL, NULL, NULL),
(240, 'CondensateShuttleLoadingLimit', 1, 35000, 17150, NULL, 0, 0, 0, 'CondensateShuttleLoadingLimit', 0, -1, 0, NULL, NULL, NULL),
(308, 'ControlCentre_Size_te_Item', NULL, 0, 0, 'tblTFMassCCS', 0, 0, 0, 'ControlCentre_Size_te_Item', 0, -1, 0, NULL, NULL, NULL),
(322, 'CostDatabaseLookupTableSubseaDistributionUnitConnectorScaleConnectorCount', 1, 0, 0, NULL, 0, 0, 0, 'CostDatabaseLookupTableSubseaDistributionUnitConnectorScaleConnectorCount', 0, -1, 0, NULL, NULL, NULL),
(323, 'CostDatabaseLookupTableSubseaDistributionUnitConnectorScaleImport', 1, 0, 0, NULL, 0, 0, 0, 'CostDatabaseLookupTableSubseaDistributionUnitConnectorScaleImport', 0, -1, 0, NULL, NULL, NULL),
(357, 'CostInsuranceAsPercentage', 1, 0, 0, NULL, 0, 0, 0, 'CostInsuranceAsPercentage', 0, -1, 0, NULL, NULL, NULL),
(362, 'CostJ5BargeSpreadLong', 1, 0, 0, NULL, 0, 0, 0, 'CostJ5BargeSpreadLong', 0, -1, 0, NULL, NULL, NULL),
(366, 'CostJ5BargeTransSpreadTow', 1, 0, 0, NULL, 0, 0, 0, 'CostJ5BargeTransSpreadTow', 0, -1, 0, NULL, NULL, NULL),
(383, 'CostJ5RigCostRate', 1, 0, 0, NULL, 0, 0, 0, 'CostJ5RigCostRate', 0, -1, 0, NULL, NULL, NULL),
(461, 'CylindricalHullAtShore', 1, 0, 0, NULL, 0, 0, 0, 'CylindricalHullAtShore', 0, -1, 0, NULL, NULL, NULL),
(462, 'CylindricalHullInShore', 1, 0, 0, NULL, 0, 0, 0, 'CylindricalHullInShore', 0, -1, 0, NULL, NULL, NULL),
(463, 'CylindricalHullOffshore', 1, 0, 0, NULL, 0, 0, 0, 'CylindricalHullOffshore', 0, -1, 0, NULL, NULL, NULL),
(464, 'DCS_Remote_Item', 0, 0, 0, NULL, 0, 0, 0, 'DCS_Remote_Item', 0, -1, 0, NULL, NULL, NULL),
(465, 'DCS_Size_te_Item', NULL, 0, 0, 'tblTFMassDCS', 0, 0, 0, 'DCS_Size_te_Item', 0, -1, 0, NULL, NULL, NULL),
(466, 'DPAToSPATransition', 1, 1000, 1000, NULL, 0, 0, 0, 'DPAToSPATransition', 0, -1, 0, NULL, NULL, NULL),
(671, 'DecommCSVShoreApproachTime', 1, 22000, 6030, NULL, 0, 0, 0, 'DecommCSVShoreApproachTime', 0, -1, 0, NULL, NULL, NULL),
(672, 'DecommCSVStartupTravelTime', 1, 22000, 6030, NULL, 0, 0, 0, 'DecommCSVStartupTravelTime', 0, -1, 0, NULL, NULL, NULL),
(673, 'DecommCSVSurveyInspectionTime', 1, 22000, 6030, NULL, 0, 0, 0, 'DecommCSVSurveyInspectionTime', 0, -1, 0, NULL, NULL, NULL),
(674, 'DecommCSVTravelTime', 1, 22000, 6030, NULL, 0, 0, 0, 'DecommCSVTravelTime', 0, -1, 0, NULL, NULL, NULL),
(675, 'DecommCustomerDefaultSpareDays2', 1, 22000, 6030, NULL, 0, 0, 0, 'DecommCustomerDefaultSpareDays2', 0, -1, 0, NULL, NULL, NULL),
(676, 'DecommDSVShoreApproachTime', 1, 22000, 6030, NULL, 0, 0, 0, 'DecommDSVShoreApproachTime', 0, -1, 0, NULL, NULL, NULL),
(677, 'DecommDSVStartupTravelTime', 1, 22000, 6030, NULL, 0, 0, 0, 'DecommDSVStartupTravelTime', 0, -1, 0, NULL, NULL, NULL),
(678, 'DecommDSVSurveyInspectionTime', 1, 22000, 6030, NULL, 0, 0, 0, 'DecommDSVSurveyInspectionTime', 0, -1, 0, NULL, NULL, NULL),
(679, 'DecommDSVTravelTime', 1, 22000, 6030, NULL, 0, 0, 0, 'DecommDSVTravelTime', 0, -1, 0, NULL, NULL, NULL),
(680, 'DecommDeployMrtsAndRovsMinimumSurveyDays', 1, 22000, 6030, NULL, 0, 0, 0, 'DecommDeployMrtsAndRovsMinimumSurveyDays', 0, -1, 0, NULL, NULL, NULL),
(681, 'DecommDeployMrtsAndRovsSurveyRate', 1, 44000, 26040, NULL, 0, 0, 0, 'DecommDeployMrtsAndRovsSurveyRate', 0, -1, 0, NULL, NULL, NULL),
(682, 'DecommDesignProjectMgmtCostFactor', 1, 1000, 1010, NULL, 0, 0, 0, 'DecommDesignProjectMgmtCostFactor', 0, -1, 0, NULL, NULL, NULL),
(683, 'DecommFlowRateGas', 1, 0, 0, NULL, 0, 0, 0, 'DecommFlowRateGas', 0, -1, 0, NULL, NULL, NULL),
(684, 'DecommFlowRateLiquid', 1, 0, 0, NULL, 0, 0, 0, 'DecommFlowRateLiquid', 0, -1, 0, NULL, NULL, NULL),
(685, 'DecommFlowRateWater', 1, 0, 0, NULL, 0, 0, 0, 'DecommFlowRateWater', 0, -1, 0, NULL, NULL, NULL),
(686, 'DecommMaximumDailyPipelayLength', 1, 48000, 27010, NULL, 0, 0, 0, 'DecommMaximumDailyPipelayLength', 0, -1, 0, NULL, NULL, NULL),
(687, 'DecommMaximumPipelayDays', 1, 22000, 6030, NULL, 0, 0, 0, 'DecommMaximumPipelayDays', 0, -1, 0, NULL, NULL, NULL),
(688, 'DecommMaximumPipelayPullIn', 1, 22000, 6030, NULL, 0, 0, 0, 'DecommMaximumPipelayPullIn', 0, -1, 0, NULL, NULL, NULL),
(689, 'DecommMinimumCleanDays', 1, 22000, 6030, NULL, 0, 0, 0, 'DecommMinimumCleanDays', 0, -1, 0, NULL, NULL, NULL),
(690, 'DecommMinimumCustomerTankerDays', 1, 22000, 6030, NULL, 0, 0, 0, 'DecommMinimumCustomerTankerDays', 0, -1, 0, NULL, NULL, NULL),
(691, 'DecommMinimumDailyPipelayLength', 1, 48000, 27010, NULL, 0, 0, 0, 'DecommMinimumDailyPipelayLength', 0, -1, 0, NULL, NULL, NULL),
(692, 'DecommMinimumPipelayDays', 1, 22000, 6030, NULL, 0, 0, 0, 'DecommMinimumPipelayDays', 0, -1, 0, NULL, NULL, NULL),
(693, 'DecommMinimumPipelayPullIn', 1, 22000, 6030, NULL, 0, 0, 0, 'DecommMinimumPipelayPullIn', 0, -1, 0, NULL, NULL, NULL),
(694, 'DecommMobilisationTimeFixedCost', 1, 22000, 6030, NULL, 0, 0, 0, 'DecommMobilisationTimeFixedCost', 0, -1, 0, NULL, NULL, NULL),
(695, 'DecommMrtCleanChemicalFactor', 1, 0, 0, NULL, 0, 0, 0, 'DecommMrtCleanChemicalFactor', 0, -1, 0, NULL, NULL, NULL),
(696, 'DecommMrtCleanFlushingFactor', 1, 0, 0, NULL, 0, 0, 0, 'DecommMrtCleanFlushingFactor', 0, -1, 0, NULL, NULL, NULL),
(697, 'DecommMrtCleanPiggingFactor', 1, 0, 0, NULL, 0, 0, 0, 'DecommMrtCleanPiggingFactor', 0, -1, 0, NULL, NULL, NULL),
(698, 'DecommMrtIsoValues', NULL, 0, 0, 'DecommMrtIsoValues', 0, 0, 0, 'DecommMrtIsoValues', 0, -1, 0, NULL, NULL, NULL),
(699, 'DecommMrtJettingFactor', 1, 0, 0, NULL, 0, 0, 0, 'DecommMrtJettingFactor', 0, -1, 0, NULL, NULL, NULL),
(700, 'DecommMrtJettingIsoValues', NULL, 0, 0, 'DecommMrtJettingIsoValues', 0, 0, 0, 'DecommMrtJettingIsoValues', 0, -1, 0, NULL, NULL, NULL),
(701, 'DecommProjectMgmtCostFactor', 1, 1000, 1010, NULL, 0, 0, 0, 'DecommProjectMgmtCostFactor', 0, -1, 0, NULL, NULL, NULL),
(702, 'DecommRemotelyOperatedHandlingTool2DescentAscent', 1, 22000, 6030, NULL, 0, 0, 0, 'DecommRemotelyOperatedHandlingTool2DescentAscent', 0, -1, 0, NULL, NULL, NULL),
(703, 'DecommRemotelyOperatedHandlingTool2MinimumJettingDays', 1, 22000, 6030, NULL, 0, 0, 0, 'DecommRemotelyOperatedHandlingTool2MinimumJettingDays', 0, -1, 0, NULL, NULL, NULL),
(704, 'DecommSlopeInterceptPipelayMaximumDiameter', 1, 1000, 1070, NULL, 0, 0, 0, 'DecommSlopeInterceptPipelayMaximumDiameter', 0, -1, 0, NULL, NULL, NULL),
(705, 'DecommSlopeInterceptPipelayMinimumDiameter', 1, 1000, 1070, NULL, 0, 0, 0, 'DecommSlopeInterceptPipelayMinimumDiameter', 0, -1, 0, NULL, NULL, NULL),
(707, 'DefaultAvgAmbientTemperature', 1, 17000, 8010, NULL, 0, 0, 0, 'DefaultAvgAmbientTemperature', 0, -1, 0, NULL, NULL, NULL),
(708, 'DefaultCompTimeDualCellsAlt', 1, 22000, 6030, NULL, 0, 0, 0, 'DefaultCompTimeDualCellsAlt', 0, -1, 0, NULL, NULL, NULL),
(709, 'DefaultCompTimeDualParallelString', 1, 22000, 6030, NULL, 0, 0, 0, 'DefaultCompTimeDualParallelString', 0, -1, 0, NULL, NULL, NULL),
(710, 'DefaultCompTimeMonoboreDualAlt', 1, 22000, 6030, NULL, 0, 0, 0, 'DefaultCompTimeMonoboreDualAlt', 0, -1, 0, NULL, NULL, NULL),
(711, 'DefaultCompTimeSingleScrSwitchToAlt', 1, 22000, 6030, NULL, 0, 0, 0, 'DefaultCompTimeSingleScrSwitchToAlt', 0, -1, 0, NULL, NULL, NULL),
(712, 'DefaultCompTimeTieback', 1, 22000, 6030, NULL, 0, 0, 0, 'DefaultCompTimeTieback', 0, -1, 0, NULL, NULL, NULL),
(714, 'DefaultLiquidDensity', 1, 38000, 21000, NULL, 0, 0, 0, 'DefaultLiquidDensity', 0, -1, 0, NULL, NULL, NULL),
(718, 'DefaultPipelineLength', 1, 1000, 1010, NULL, 0, 0, 0, 'DefaultPipelineLength', 0, -1, 0, NULL, NULL, NULL),
(720, 'DensityOfLNG', 1, 38000, 21000, NULL, 0, 0, 0, 'DensityOfLNG', 0, -1, 0, NULL, NULL, NULL),
(733, 'DrillingDecommMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'DrillingDecommMhrs', 0, -1, 0, NULL, NULL, NULL),
(734, 'DrillingFacilities_CBMCUR_Drilling_DepthLimitForMassCalculation', 1, 0, 0, NULL, 0, 0, 0, 'DrillingFacilities_CBMCUR_Drilling_DepthLimitForMassCalculation', 0, -1, 0, NULL, NULL, NULL),
(735, 'DrillingFacilities_CBMCUR_Drilling_DerrickBlockDensityConversion', 1, 72000, 49010, NULL, 0, 0, 0, 'DrillingFacilities_CBMCUR_Drilling_DerrickBlockDensityConversion', 0, -1, 0, NULL, NULL, NULL),
(736, 'DrillingFacilities_CBMCUR_Drilling_DrillingTime', NULL, 0, 0, 'DrillingFacilities_CBMCUR_Drilling_DrillingTime', 0, 0, 0, 'DrillingFacilities_CBMCUR_Drilling_DrillingTime', 0, -1, 0, NULL, NULL, NULL),
(737, 'DrillingFacilities_CBMCUR_Drilling_MassForFP', NULL, 0, 0, 'DrillingFacilities_CBMCUR_Drilling_MassForFP', 0, 0, 0, 'DrillingFacilities_CBMCUR_Drilling_MassForFP', 0, -1, 0, NULL, NULL, NULL),
(738, 'DrillingFacilities_CBMCUR_Drilling_MassForTsvFP', NULL, 0, 0, 'DrillingFacilities_CBMCUR_Drilling_MassForTsvFP', 0, 0, 0, 'DrillingFacilities_CBMCUR_Drilling_MassForTsvFP', 0, -1, 0, NULL, NULL, NULL),
(739, 'DrillingFacilities_CBMCUR_Drilling_MassForWorkover', NULL, 0, 0, 'DrillingFacilities_CBMCUR_Drilling_MassForWorkover', 0, 0, 0, 'DrillingFacilities_CBMCUR_Drilling_MassForWorkover', 0, -1, 0, NULL, NULL, NULL),
(740, 'DrillingFacilities_CBMCUR_Drilling_PowerForFP', NULL, 0, 0, 'DrillingFacilities_CBMCUR_Drilling_PowerForFP', 0, 0, 0, 'DrillingFacilities_CBMCUR_Drilling_PowerForFP', 0, -1, 0, NULL, NULL, NULL),
(741, 'DrillingFacilities_CBMCUR_Drilling_PowerForTsvFP', NULL, 0, 0, 'DrillingFacilities_CBMCUR_Drilling_PowerForTsvFP', 0, 0, 0, 'DrillingFacilities_CBMCUR_Drilling_PowerForTsvFP', 0, -1, 0, NULL, NULL, NULL),
(742, 'DrillingFacilities_CBMCUR_Drilling_PowerForWorkover', NULL, 0, 0, 'DrillingFacilities_CBMCUR_Drilling_PowerForWorkover', 0, 0, 0, 'DrillingFacilities_CBMCUR_Drilling_PowerForWorkover', 0, -1, 0, NULL, NULL, NULL),
(743, 'DrillingFloaterFuelConsumption_PetroCategory10000', 1, 32000, 15050, NULL, 0, 0, 0, 'DrillingFloaterFuelConsumption_PetroCategory10000', 0, -1, 0, NULL, NULL, NULL),
(744, 'DrillingFloaterFuelConsumption_PetroCategory20000', 1, 32000, 15050, NULL, 0, 0, 0, 'DrillingFloaterFuelConsumption_PetroCategory20000', 0, -1, 0, NULL, NULL, NULL),
(745, 'DrillingFloaterFuelConsumption_PetroCategory30000', 1, 32000, 15050, NULL, 0, 0, 0, 'DrillingFloaterFuelConsumption_PetroCategory30000', 0, -1, 0, NULL, NULL, NULL),
(746, 'DrillingFloaterFuelConsumption_PetroCategory5000', 1, 32000, 15050, NULL, 0, 0, 0, 'DrillingFloaterFuelConsumption_PetroCategory5000', 0, -1, 0, NULL, NULL, NULL),
(747, 'DrillingFloaterFuelConsumption_PetroCategoryCrgt30000', 1, 32000, 15050, NULL, 0, 0, 0, 'DrillingFloaterFuelConsumption_PetroCategoryCrgt30000', 0, -1, 0, NULL, NULL, NULL),
(748, 'DrillingFloaterFuelConsumption_PetroCategoryCrgt30000deepwater', 1, 32000, 15050, NULL, 0, 0, 0, 'DrillingFloaterFuelConsumption_PetroCategoryCrgt30000deepwater', 0, -1, 0, NULL, NULL, NULL),
(749, 'DrillingFloaterFuelConsumption_PetroCategoryCrgt30000deepwaterNG', 1, 32000, 15050, NULL, 0, 0, 0, 'DrillingFloaterFuelConsumption_PetroCategoryCrgt30000deepwaterNG', 0, -1, 0, NULL, NULL, NULL),
(750, 'DrillingRemovalMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'DrillingRemovalMhrs', 0, -1, 0, NULL, NULL, NULL),
(751, 'DrillingUltraDeepwaterFuelConsumption', 1, 32000, 15050, NULL, 0, 0, 0, 'DrillingUltraDeepwaterFuelConsumption', 0, -1, 0, NULL, NULL, NULL),
(757, 'ElectricSubmersiblePumpsInstallationTime', 1, 22000, 6030, NULL, 0, 0, 0, 'ElectricSubmersiblePumpsInstallationTime', 0, -1, 0, NULL, NULL, NULL),
(758, 'ElectricalBuildingsDecommMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'ElectricalBuildingsDecommMhrs', 0, -1, 0, NULL, NULL, NULL),
(759, 'ElectricalBuildingsRemovalMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'ElectricalBuildingsRemovalMhrs', 0, -1, 0, NULL, NULL, NULL),
(775, 'ErosionalVelocity_Ce2_Onshore', 1, 0, 0, NULL, 0, 0, 0, 'ErosionalVelocity_Ce2_Onshore', 0, -1, 0, NULL, NULL, NULL),
(781, 'FacilitiesForSubseaDecommMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'FacilitiesForSubseaDecommMhrs', 0, -1, 0, NULL, NULL, NULL),
(782, 'FacilitiesForSubseaRemovalMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'FacilitiesForSubseaRemovalMhrs', 0, -1, 0, NULL, NULL, NULL),
(795, 'FlareDecommMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'FlareDecommMhrs', 0, -1, 0, NULL, NULL, NULL),
(796, 'FlareRemovalMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'FlareRemovalMhrs', 0, -1, 0, NULL, NULL, NULL),
(797, 'FlareWeights', NULL, 0, 0, 'TabTXFlareWeights', 0, 0, 0, 'FlareWeights', 0, -1, 0, NULL, NULL, NULL),
(801, 'FloaterIntegratedAtShore', 1, 0, 0, NULL, 0, 0, 0, 'FloaterIntegratedAtShore', 0, -1, 0, NULL, NULL, NULL),
(802, 'FloaterIntegratedInShore', 1, 0, 0, NULL, 0, 0, 0, 'FloaterIntegratedInShore', 0, -1, 0, NULL, NULL, NULL),
(803, 'FloaterIntegratedOffshore', 1, 0, 0, NULL, 0, 0, 0, 'FloaterIntegratedOffshore', 0, -1, 0, NULL, NULL, NULL),
(804, 'FloaterSeparateAtShore', 1, 0, 0, NULL, 0, 0, 0, 'FloaterSeparateAtShore', 0, -1, 0, NULL, NULL, NULL),
(805, 'FloaterSeparateInShore', 1, 0, 0, NULL, 0, 0, 0, 'FloaterSeparateInShore', 0, -1, 0, NULL, NULL, NULL),
(806, 'FloaterSeparateOffshore', 1, 0, 0, NULL, 0, 0, 0, 'FloaterSeparateOffshore', 0, -1, 0, NULL, NULL, NULL),
(808, 'FreeboardHeight', 1, 1000, 1000, NULL, 0, 0, 0, 'FreeboardHeight', 0, -1, 0, NULL, NULL, NULL),
(822, 'GBSIntegratedAtShore', 1, 0, 0, NULL, 0, 0, 0, 'GBSIntegratedAtShore', 0, -1, 0, NULL, NULL, NULL),
(823, 'GBSIntegratedInShore', 1, 0, 0, NULL, 0, 0, 0, 'GBSIntegratedInShore', 0, -1, 0, NULL, NULL, NULL),
(824, 'GBSIntegratedOffshore', 1, 0, 0, NULL, 0, 0, 0, 'GBSIntegratedOffshore', 0, -1, 0, NULL, NULL, NULL),
(825, 'GBSSeparateAtShore', 1, 0, 0, NULL, 0, 0, 0, 'GBSSeparateAtShore', 0, -1, 0, NULL, NULL, NULL),
(826, 'GBSSeparateInShore', 1, 0, 0, NULL, 0, 0, 0, 'GBSSeparateInShore', 0, -1, 0, NULL, NULL, NULL),
(827, 'GBSSeparateOffshore', 1, 0, 0, NULL, 0, 0, 0, 'GBSSeparateOffshore', 0, -1, 0, NULL, NULL, NULL),
(828, 'GPH_ElectricReboilerLimit', 1, 51000, 31020, NULL, 0, 0, 0, 'GPH_ElectricReboilerLimit', 0, -1, 0, NULL, NULL, NULL),
(829, 'GPSpecStageConcentrationPpm', 1, 93000, 61000, NULL, 0, 0, 0, 'GPSpecStageConcentrationPpm', 0, -1, 0, NULL, NULL, NULL),
(831, 'GasCompDecommMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'GasCompDecommMhrs', 0, -1, 0, NULL, NULL, NULL),
(832, 'GasCompInjLiftDecommMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'GasCompInjLiftDecommMhrs', 0, -1, 0, NULL, NULL, NULL),
(833, 'GasCompInjLiftRemovalMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'GasCompInjLiftRemovalMhrs', 0, -1, 0, NULL, NULL, NULL),
(834, 'GasCompRemovalMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'GasCompRemovalMhrs', 0, -1, 0, NULL, NULL, NULL),
(846, 'GasEngineDatabase01', 1, 0, 0, NULL, 0, 0, 0, 'GasEngineDatabase01', 0, -1, 0, NULL, NULL, NULL),
(847, 'GasEngineDriverAsDefault', 0, 0, 0, NULL, 0, 0, 0, 'GasEngineDriverAsDefault', 0, -1, 0, NULL, NULL, NULL),
(848, 'GasInjectPressCurveLower', 1, 18000, 9060, NULL, 0, 0, 0, 'GasInjectPressCurveLower', 0, -1, 0, NULL, NULL, NULL),
(849, 'GasInjectPressCurveUpper', 1, 18000, 9060, NULL, 0, 0, 0, 'GasInjectPressCurveUpper', 0, -1, 0, NULL, NULL, NULL),
(851, 'GasMeteringWeights', NULL, 0, 0, 'TabTFMETERINGWEIGHTS', 0, 0, 0, 'GasMeteringWeights', 0, -1, 0, NULL, NULL, NULL),
(853, 'GasProcDecommMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'GasProcDecommMhrs', 0, -1, 0, NULL, NULL, NULL),
(854, 'GasProcRemovalMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'GasProcRemovalMhrs', 0, -1, 0, NULL, NULL, NULL),
(856, 'Gas_Processing', NULL, 0, 0, 'tblMeteringWeights', 0, 0, 0, 'Gas_Processing', 0, -1, 0, NULL, NULL, NULL),
(870, 'GwpFromOnshoreCH4', 1, 0, 0, NULL, 0, 0, 0, 'GwpFromOnshoreCH4', 0, -1, 0, NULL, NULL, NULL),
(871, 'GwpFromOnshoreCO2', 1, 0, 0, NULL, 0, 0, 0, 'GwpFromOnshoreCO2', 0, -1, 0, NULL, NULL, NULL),
(872, 'HLVMobDemob', 1, 22000, 6030, NULL, 0, 0, 0, 'HLVMobDemob', 0, -1, 0, NULL, NULL, NULL),
(873, 'HLVTransportTime', 1, 22000, 6030, NULL, 0, 0, 0, 'HLVTransportTime', 0, -1, 0, NULL, NULL, NULL),
(884, 'HippsMinimumFlowlineLength', 1, 1000, 1010, NULL, 0, 0, 0, 'HippsMinimumFlowlineLength', 0, -1, 0, NULL, NULL, NULL),
(893, 'InletSc_AtmosphericFactor_Item', 1, 0, 0, NULL, 0, 0, 0, 'InletSc_AtmosphericFactor_Item', 0, -1, 0, NULL, NULL, NULL),
(894, 'InletSc_BuildingsArea_Item', 1, 0, 0, NULL, 0, 0, 0, 'InletSc_BuildingsArea_Item', 0, -1, 0, NULL, NULL, NULL),
(895, 'InletSc_OtherFactor_Item', 1, 0, 0, NULL, 0, 0, 0, 'InletSc_OtherFactor_Item', 0, -1, 0, NULL, NULL, NULL),
(896, 'InletSc_VehicularArea_Item', 1, 0, 0, NULL, 0, 0, 0, 'InletSc_VehicularArea_Item', 0, -1, 0, NULL, NULL, NULL),
(903, 'InstallationVesselType', 1, 0, 0, NULL, 0, 0, 0, 'InstallationVesselType', 0, -1, 0, NULL, NULL, NULL),
(933, 'Insurance', 1, 0, 0, NULL, 0, 0, 0, 'Insurance', 0, -1, 0, NULL, NULL, NULL),
(938, 'IntelligentDeviceTransitVesselDiameterMax', 1, 1000, 1070, NULL, 0, 0, 0, 'IntelligentDeviceTransitVesselDiameterMax', 0, -1, 0, NULL, NULL, NULL),
(939, 'IntelligentDeviceTransitVesselDiameterMin', 1, 1000, 1070, NULL, 0, 0, 0, 'IntelligentDeviceTransitVesselDiameterMin', 0, -1, 0, NULL, NULL, NULL),
(940, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationBuildUpMaterialFactor', 1, 0, 0, NULL, 0, 0, 0, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationBuildUpMaterialFactor', 0, -1, 0, NULL, NULL, NULL),
(941, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationClad13CrMaterialFactor', 1, 0, 0, NULL, 0, 0, 0, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationClad13CrMaterialFactor', 0, -1, 0, NULL, NULL, NULL),
(942, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationClad316LMaterialFactor', 1, 0, 0, NULL, 0, 0, 0, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationClad316LMaterialFactor', 0, -1, 0, NULL, NULL, NULL),
(943, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationClad3Clad8MaterialFactor', 1, 0, 0, NULL, 0, 0, 0, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationClad3Clad8MaterialFactor', 0, -1, 0, NULL, NULL, NULL),
(944, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationClad625MaterialFactor', 1, 0, 0, NULL, 0, 0, 0, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationClad625MaterialFactor', 0, -1, 0, NULL, NULL, NULL),
(945, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationDiverlessConfigFactor', 1, 0, 0, NULL, 0, 0, 0, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationDiverlessConfigFactor', 0, -1, 0, NULL, NULL, NULL),
(946, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationDuplexMaterialFactor', 1, 0, 0, NULL, 0, 0, 0, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationDuplexMaterialFactor', 0, -1, 0, NULL, NULL, NULL),
(947, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationEsdvMax', 1, 22000, 6030, NULL, 0, 0, 0, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationEsdvMax', 0, -1, 0, NULL, NULL, NULL),
(948, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationEsdvMin', 1, 22000, 6030, NULL, 0, 0, 0, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationEsdvMin', 0, -1, 0, NULL, NULL, NULL),
(949, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationExportEndFullMetallicEncirclementDiverlessConfigFactor', 1, 0, 0, NULL, 0, 0, 0, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationExportEndFullMetallicEncirclementDiverlessConfigFactor', 0, -1, 0, NULL, NULL, NULL),
(950, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationExportEndPipeEndFlexibleSealLatchDiverlessConfigFactor', 1, 0, 0, NULL, 0, 0, 0, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationExportEndPipeEndFlexibleSealLatchDiverlessConfigFactor', 0, -1, 0, NULL, NULL, NULL),
(951, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationExportEndPipeEndMetallicSealLatchDiverlessConfigFactor', 1, 0, 0, NULL, 0, 0, 0, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationExportEndPipeEndMetallicSealLatchDiverlessConfigFactor', 0, -1, 0, NULL, NULL, NULL),
(952, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationInconelOverlayMaterialFactor', 1, 0, 0, NULL, 0, 0, 0, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationInconelOverlayMaterialFactor', 0, -1, 0, NULL, NULL, NULL),
(953, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationPipeToPipeMax', 1, 22000, 6030, NULL, 0, 0, 0, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationPipeToPipeMax', 0, -1, 0, NULL, NULL, NULL),
(954, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationPipeToPipeMin', 1, 22000, 6030, NULL, 0, 0, 0, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationPipeToPipeMin', 0, -1, 0, NULL, NULL, NULL),
(955, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationReceivingEndFullMetallicEncirclementDiverlessConfigFactor', 1, 0, 0, NULL, 0, 0, 0, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationReceivingEndFullMetallicEncirclementDiverlessConfigFactor', 0, -1, 0, NULL, NULL, NULL),
(956, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationReceivingEndPipeEndFlexibleSealLatchDiverlessConfigFactor', 1, 0, 0, NULL, 0, 0, 0, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationReceivingEndPipeEndFlexibleSealLatchDiverlessConfigFactor', 0, -1, 0, NULL, NULL, NULL),
(957, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationReceivingEndPipeEndMetallicSealLatchDiverlessConfigFactor', 1, 0, 0, NULL, 0, 0, 0, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationReceivingEndPipeEndMetallicSealLatchDiverlessConfigFactor', 0, -1, 0, NULL, NULL, NULL),
(958, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationSuperDuplexMaterialFactor', 1, 0, 0, NULL, 0, 0, 0, 'IntelligentDeviceTransitVesselTimePipelineTieInInstallationSuperDuplexMaterialFactor', 0, -1, 0, NULL, NULL, NULL),
(959, 'IntelligentDeviceTransitVesselTimeTestCommissionTieInIncPletMax', 1, 22000, 6030, NULL, 0, 0, 0, 'IntelligentDeviceTransitVesselTimeTestCommissionTieInIncPletMax', 0, -1, 0, NULL, NULL, NULL),
(960, 'IntelligentDeviceTransitVesselTimeTestCommissionTieInIncPletMin', 1, 22000, 6030, NULL, 0, 0, 0, 'IntelligentDeviceTransitVesselTimeTestCommissionTieInIncPletMin', 0, -1, 0, NULL, NULL, NULL),
(961, 'IntelligentDeviceTransitVesselTimeTestCommissionTieInMax', 1, 22000, 6030, NULL, 0, 0, 0, 'IntelligentDeviceTransitVesselTimeTestCommissionTieInMax', 0, -1, 0, NULL, NULL, NULL),
(962, 'IntelligentDeviceTransitVesselTimeTestCommissionTieInMin', 1, 22000, 6030, NULL, 0, 0, 0, 'IntelligentDeviceTransitVesselTimeTestCommissionTieInMin', 0, -1, 0, NULL, NULL, NULL),
(975, 'JTI60500', 1, 0, 0, NULL, 0, 0, 0, 'JTI60500', 0, -1, 0, NULL, NULL, NULL),
(976, 'JTI60600', 1, 0, 0, NULL, 0, 0, 0, 'JTI60600', 0, -1, 0, NULL, NULL, NULL),
(977, 'JTI60700', 1, 22000, 6020, NULL, 0, 0, 0, 'JTI60700', 0, -1, 0, NULL, NULL, NULL),
(978, 'JacketCompactAtShore', 1, 0, 0, NULL, 0, 0, 0, 'JacketCompactAtShore', 0, -1, 0, NULL, NULL, NULL),
(979, 'JacketCompactInShore', 1, 0, 0, NULL, 0, 0, 0, 'JacketCompactInShore', 0, -1, 0, NULL, NULL, NULL),
(980, 'JacketCompactOffshore', 1, 0, 0, NULL, 0, 0, 0, 'JacketCompactOffshore', 0, -1, 0, NULL, NULL, NULL),
(981, 'JacketIntegratedAtShore', 1, 0, 0, NULL, 0, 0, 0, 'JacketIntegratedAtShore', 0, -1, 0, NULL, NULL, NULL),
(982, 'JacketIntegratedInShore', 1, 0, 0, NULL, 0, 0, 0, 'JacketIntegratedInShore', 0, -1, 0, NULL, NULL, NULL),
(983, 'JacketIntegratedOffshore', 1, 0, 0, NULL, 0, 0, 0, 'JacketIntegratedOffshore', 0, -1, 0, NULL, NULL, NULL),
(984, 'JacketSeparateAtShore', 1, 0, 0, NULL, 0, 0, 0, 'JacketSeparateAtShore', 0, -1, 0, NULL, NULL, NULL),
(985, 'JacketSeparateInShore', 1, 0, 0, NULL, 0, 0, 0, 'JacketSeparateInShore', 0, -1, 0, NULL, NULL, NULL),
(986, 'JacketSeparateOffshore', 1, 0, 0, NULL, 0, 0, 0, 'JacketSeparateOffshore', 0, -1, 0, NULL, NULL, NULL),
(1001, 'JetPCOSP_ProdFacUtilitiesJob_PlantWater', 1, 27000, 12020, NULL, 0, 0, 0, 'JetPCOSP_ProdFacUtilitiesJob_PlantWater', 0, -1, 0, NULL, NULL, NULL),
(1003, 'KScrubberDesignFactor', 1, 1000, 1040, NULL, 0, 0, 0, 'KScrubberDesignFactor', 0, -1, 0, NULL, NULL, NULL),
(1011, 'LNGDensity', 1, 38000, 21000, NULL, 0, 0, 0, 'LNGDensity', 0, -1, 0, NULL, NULL, NULL),
(1016, 'LNGSeaWaterDensity', 1, 38000, 21000, NULL, 0, 0, 0, 'LNGSeaWaterDensity', 0, -1, 0, NULL, NULL, NULL),
(1018, 'LNGVaporizerExcessAirFactor', 1, 0, 0, NULL, 0, 0, 0, 'LNGVaporizerExcessAirFactor', 0, -1, 0, NULL, NULL, NULL),
(1019, 'LNGVaporizerFudgeFactorSeaWaterRate', 1, 0, 0, NULL, 0, 0, 0, 'LNGVaporizerFudgeFactorSeaWaterRate', 0, -1, 0, NULL, NULL, NULL),
(1020, 'LNGVaporizerHeatDuty', 1, 51000, 31010, NULL, 0, 0, 0, 'LNGVaporizerHeatDuty', 0, -1, 0, NULL, NULL, NULL),
(1021, 'LNGVaporizerPumpDifferential', 1, 0, 0, NULL, 0, 0, 0, 'LNGVaporizerPumpDifferential', 0, -1, 0, NULL, NULL, NULL),
(1022, 'LNGVaporizerSeaChestPressure', 1, 18000, 9000, NULL, 0, 0, 0, 'LNGVaporizerSeaChestPressure', 0, -1, 0, NULL, NULL, NULL),
(1023, 'LNGVaporizerSeawaterRateForDuty', 1, 32000, 15000, NULL, 0, 0, 0, 'LNGVaporizerSeawaterRateForDuty', 0, -1, 0, NULL, NULL, NULL),
(1024, 'LNGVaporizerSubmergedCombustionFootprintRatio', 1, 95000, 63010, NULL, 0, 0, 0, 'LNGVaporizerSubmergedCombustionFootprintRatio', 0, -1, 0, NULL, NULL, NULL),
(1025, 'LNGVaporizerWeights', NULL, 0, 0, 'TabTFLNGVAPORIZERWEIGHTS', 0, 0, 0, 'LNGVaporizerWeights', 0, -1, 0, NULL, NULL, NULL),
(1034, 'LargeAhtsMobDemobTime', 1, 22000, 6030, NULL, 0, 0, 0, 'LargeAhtsMobDemobTime', 0, -1, 0, NULL, NULL, NULL),
(1072, 'LngLoadingUnloadingArms', NULL, 0, 0, 'tblRtfLoadingUnloadingArms', 0, 0, 0, 'LngLoadingUnloadingArms', 0, -1, 0, NULL, NULL, NULL),
(1077, 'LngMarineInfrastructureDredgingParam', 0, 0, 0, NULL, 0, 0, 0, 'LngMarineInfrastructureDredgingParam', 0, -1, 0, NULL, NULL, NULL),
(1079, 'LngMarineInfrastructureLngMeteringParameters', NULL, 0, 0, 'tblRtfOnMetering', 0, 0, 0, 'LngMarineInfrastructureLngMeteringParameters', 0, -1, 0, NULL, NULL, NULL),
(1080, 'LngMarineInfrastructureLngTankerSize', 1, 9000, 16000, NULL, 0, 0, 0, 'LngMarineInfrastructureLngTankerSize', 0, -1, 0, NULL, NULL, NULL),
(1100, 'LookupTableAverageSoilConditionFrameRootPilesWeightColumn', 1, 0, 0, NULL, 0, 0, 0, 'LookupTableAverageSoilConditionFrameRootPilesWeightColumn', 0, -1, 0, NULL, NULL, NULL),
(1101, 'LookupTableFrameTrawlPilesWeightColumn', 1, 0, 0, NULL, 0, 0, 0, 'LookupTableFrameTrawlPilesWeightColumn', 0, -1, 0, NULL, NULL, NULL),
(1102, 'LookupTableGoodSoilConditionFrameRootPilesWeightColumn', 1, 0, 0, NULL, 0, 0, 0, 'LookupTableGoodSoilConditionFrameRootPilesWeightColumn', 0, -1, 0, NULL, NULL, NULL),
(1103, 'LookupTableMainStructureWeight', NULL, 0, 0, 'LookupTableMainStructureWeight', 0, 0, 0, 'LookupTableMainStructureWeight', 0, -1, 0, NULL, NULL, NULL),
(1104, 'LookupTableNumberOfTerminationsColumn', 1, 0, 0, NULL, 0, 0, 0, 'LookupTableNumberOfTerminationsColumn', 0, -1, 0, NULL, NULL, NULL),
(1105, 'LookupTablePoorSoilConditionFrameRootPilesWeightColumn', 1, 0, 0, NULL, 0, 0, 0, 'LookupTablePoorSoilConditionFrameRootPilesWeightColumn', 0, -1, 0, NULL, NULL, NULL),
(1106, 'LookupTableWeightColumn', 1, 0, 0, NULL, 0, 0, 0, 'LookupTableWeightColumn', 0, -1, 0, NULL, NULL, NULL),
(1116, 'MSRPFLUIDPRESSUREFACTOR', 1, 0, 0, NULL, 0, 0, 0, 'MSRPFLUIDPRESSUREFACTOR', 0, -1, 0, NULL, NULL, NULL),
(1119, 'Management_OnSite_Item', 0, 0, 0, NULL, 0, 0, 0, 'Management_OnSite_Item', 0, -1, 0, NULL, NULL, NULL),
(1120, 'Management_Remote_Item', 0, 0, 0, NULL, 0, 0, 0, 'Management_Remote_Item', 0, -1, 0, NULL, NULL, NULL),
(1125, 'MatElecDecommMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'MatElecDecommMhrs', 0, -1, 0, NULL, NULL, NULL),
(1126, 'MatElecRemovalMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'MatElecRemovalMhrs', 0, -1, 0, NULL, NULL, NULL),
(1127, 'MatInstrumentDecommMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'MatInstrumentDecommMhrs', 0, -1, 0, NULL, NULL, NULL),
(1128, 'MatInstrumentRemovalMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'MatInstrumentRemovalMhrs', 0, -1, 0, NULL, NULL, NULL),
(1129, 'MatOthersDecommMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'MatOthersDecommMhrs', 0, -1, 0, NULL, NULL, NULL),
(1130, 'MatOthersRemovalMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'MatOthersRemovalMhrs', 0, -1, 0, NULL, NULL, NULL),
(1131, 'MatPadeyesDecommMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'MatPadeyesDecommMhrs', 0, -1, 0, NULL, NULL, NULL),
(1132, 'MatPadeyesRemovalMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'MatPadeyesRemovalMhrs', 0, -1, 0, NULL, NULL, NULL),
(1133, 'MatPipingDecommMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'MatPipingDecommMhrs', 0, -1, 0, NULL, NULL, NULL),
(1134, 'MatPipingRemovalMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'MatPipingRemovalMhrs', 0, -1, 0, NULL, NULL, NULL),
(1135, 'MatSteelDecommMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'MatSteelDecommMhrs', 0, -1, 0, NULL, NULL, NULL),
(1136, 'MatSteelRemovalMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'MatSteelRemovalMhrs', 0, -1, 0, NULL, NULL, NULL),
(1137, 'MatTempPipeDecommMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'MatTempPipeDecommMhrs', 0, -1, 0, NULL, NULL, NULL),
(1138, 'MatTempPipeRemovalMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'MatTempPipeRemovalMhrs', 0, -1, 0, NULL, NULL, NULL),
(1162, 'MaxPressureInOffshoreGasLine', 1, 18000, 9060, NULL, 0, 0, 0, 'MaxPressureInOffshoreGasLine', 0, -1, 0, NULL, NULL, NULL),
(1163, 'MaxPressure_Liquid', 1, 18000, 9060, NULL, 0, 0, 0, 'MaxPressure_Liquid', 0, -1, 0, NULL, NULL, NULL),
(1164, 'MaxPressure_NGL_LPG_LNG', 1, 18000, 9060, NULL, 0, 0, 0, 'MaxPressure_NGL_LPG_LNG', 0, -1, 0, NULL, NULL, NULL),
(1171, 'MedAHTSMobDemob', 1, 22000, 6030, NULL, 0, 0, 0, 'MedAHTSMobDemob', 0, -1, 0, NULL, NULL, NULL),
(1181, 'MinPressureAtInlet_bar90F_barg', 1, 18000, 9060, NULL, 0, 0, 0, 'MinPressureAtInlet_bar90F_barg', 0, -1, 0, NULL, NULL, NULL),
(1182, 'MinPressure_NGL_LPG_LNG', 1, 18000, 9060, NULL, 0, 0, 0, 'MinPressure_NGL_LPG_LNG', 0, -1, 0, NULL, NULL, NULL),
(1183, 'MinSalesGasPressure_NGL_LPG', 1, 18000, 9060, NULL, 0, 0, 0, 'MinSalesGasPressure_NGL_LPG', 0, -1, 0, NULL, NULL, NULL),
(1184, 'MooringAnchorDEA_FabricationTime', 1, 22000, 6020, NULL, 0, 0, 0, 'MooringAnchorDEA_FabricationTime', 0, -1, 0, NULL, NULL, NULL),
(1185, 'MooringAnchorDEA_IntsallationTime', 1, 22000, 6020, NULL, 0, 0, 0, 'MooringAnchorDEA_IntsallationTime', 0, -1, 0, NULL, NULL, NULL),
(1186, 'MooringAnchorSPA_FabricationTime', 1, 22000, 6020, NULL, 0, 0, 0, 'MooringAnchorSPA_FabricationTime', 0, -1, 0, NULL, NULL, NULL),
(1187, 'MooringAnchorSPA_IntsallationTime', 1, 22000, 6020, NULL, 0, 0, 0, 'MooringAnchorSPA_IntsallationTime', 0, -1, 0, NULL, NULL, NULL),
(1188, 'MooringLinesDEA_WinchSpeed', 1, 1000, 1000, NULL, 0, 0, 0, 'MooringLinesDEA_WinchSpeed', 0, -1, 0, NULL, NULL, NULL),
(1189, 'MooringLinesSPA_WinchSpeed', 1, 1000, 1000, NULL, 0, 0, 0, 'MooringLinesSPA_WinchSpeed', 0, -1, 0, NULL, NULL, NULL),
(1190, 'MooringSPAStabMatTime', 1, 22000, 6020, NULL, 0, 0, 0, 'MooringSPAStabMatTime', 0, -1, 0, NULL, NULL, NULL),
(1195, 'NoOfProducersatFirstOilInCase4', 1, 0, 0, NULL, 0, 0, 0, 'NoOfProducersatFirstOilInCase4', 0, -1, 0, NULL, NULL, NULL),
(1201, 'NormalHUCMultiplicationFactor', 1, 0, 0, NULL, 0, 0, 0, 'NormalHUCMultiplicationFactor', 0, -1, 0, NULL, NULL, NULL),
(1203, 'ONSHRegasVapourisationRegasProcessType', 1, 0, 0, NULL, 0, 0, 0, 'ONSHRegasVapourisationRegasProcessType', 0, -1, 0, NULL, NULL, NULL),
(1204, 'ONSPECONSHORE_MAXFLOW_GPHEAT1', 1, 37000, 20130, NULL, 0, 0, 0, 'ONSPECONSHORE_MAXFLOW_GPHEAT1', 0, -1, 0, NULL, NULL, NULL),
(1205, 'ONSPECONSHORE_MAXFLOW_GPHEAT2', 1, 37000, 20130, NULL, 0, 0, 0, 'ONSPECONSHORE_MAXFLOW_GPHEAT2', 0, -1, 0, NULL, NULL, NULL),
(1206, 'ONSPEC_MAXFLOW_GPHEAT1', 1, 37000, 20130, NULL, 0, 0, 0, 'ONSPEC_MAXFLOW_GPHEAT1', 0, -1, 0, NULL, NULL, NULL),
(1207, 'ONSPEC_MAXFLOW_GPHEAT2', 1, 37000, 20130, NULL, 0, 0, 0, 'ONSPEC_MAXFLOW_GPHEAT2', 0, -1, 0, NULL, NULL, NULL),
(1211, 'OffshoreGasDisposalMethod', NULL, 0, 0, 'OffshoreGasDisposalMethod', 0, 0, 0, 'OffshoreGasDisposalMethod', 0, -1, 0, NULL, NULL, NULL),
(1238, 'OffshoreLeanGasMolecularWeightForGasCases', 1, 0, 0, NULL, 0, 0, 0, 'OffshoreLeanGasMolecularWeightForGasCases', 0, -1, 0, NULL, NULL, NULL),
(1239, 'OffshoreLeanGasMolecularWeightForOilCases', 1, 0, 0, NULL, 0, 0, 0, 'OffshoreLeanGasMolecularWeightForOilCases', 0, -1, 0, NULL, NULL, NULL),
(1241, 'OffshoreMercuryConcentration', 1, 104000, 72000, NULL, 0, 0, 0, 'OffshoreMercuryConcentration', 0, -1, 0, NULL, NULL, NULL),
(1243, 'OffshoreOnstreamDays', 1, 24000, 6000, NULL, 0, 0, 0, 'OffshoreOnstreamDays', 0, -1, 0, NULL, NULL, NULL),
(1245, 'OffshorePipelineInstallation_WeatherDowntimePercentageLargeVessel', 1, 0, 0, NULL, 0, 0, 0, 'OffshorePipelineInstallation_WeatherDowntimePercentageLargeVessel', 0, -1, 0, NULL, NULL, NULL),
(1246, 'OffshorePipelineInstallation_WeatherDowntimePercentageSmallVessel', 1, 0, 0, NULL, 0, 0, 0, 'OffshorePipelineInstallation_WeatherDowntimePercentageSmallVessel', 0, -1, 0, NULL, NULL, NULL),
(1264, 'OilExpDecommMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'OilExpDecommMhrs', 0, -1, 0, NULL, NULL, NULL),
(1265, 'OilExpRemovalMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'OilExpRemovalMhrs', 0, -1, 0, NULL, NULL, NULL),
(1268, 'OilExport_LiquidMeters_Weights', NULL, 0, 0, 'TabTXLiquidMeter', 0, 0, 0, 'OilExport_LiquidMeters_Weights', 0, -1, 0, NULL, NULL, NULL),
(1269, 'OilExport_PumpEfficiency', 1, 0, 0, NULL, 0, 0, 0, 'OilExport_PumpEfficiency', 0, -1, 0, NULL, NULL, NULL),
(1272, 'OilProcDecommMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'OilProcDecommMhrs', 0, -1, 0, NULL, NULL, NULL),
(1273, 'OilProcRemovalMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'OilProcRemovalMhrs', 0, -1, 0, NULL, NULL, NULL),
(1281, 'OnQsOpersProductExportMarineProperties_24100701', 1, 22000, 6020, NULL, 0, 0, 0, 'OnQsOpersProductExportMarineProperties_24100701', 0, -1, 0, NULL, NULL, NULL),
(1282, 'OnQsOpersProductExportPipelineProperties_24100201', 1, 0, 0, NULL, 0, 0, 0, 'OnQsOpersProductExportPipelineProperties_24100201', 0, -1, 0, NULL, NULL, NULL),
(1283, 'OnQsOpersProductExportPipelineProperties_24100301', 1, 0, 0, NULL, 0, 0, 0, 'OnQsOpersProductExportPipelineProperties_24100301', 0, -1, 0, NULL, NULL, NULL),
(1284, 'OnQsOpersProductExportPipelineProperties_24100401', 1, 0, 0, NULL, 0, 0, 0, 'OnQsOpersProductExportPipelineProperties_24100401', 0, -1, 0, NULL, NULL, NULL),
(1285, 'OnQsOpersProductExportPipelineProperties_24101801', 1, 1000, 1010, NULL, 0, 0, 0, 'OnQsOpersProductExportPipelineProperties_24101801', 0, -1, 0, NULL, NULL, NULL),
(1286, 'OnQsOpersProductExportRailProperties_24100501', 1, 22000, 6020, NULL, 0, 0, 0, 'OnQsOpersProductExportRailProperties_24100501', 0, -1, 0, NULL, NULL, NULL),
(1287, 'OnQsOpersProductExportRoadProperties_24100601', 1, 22000, 6020, NULL, 0, 0, 0, 'OnQsOpersProductExportRoadProperties_24100601', 0, -1, 0, NULL, NULL, NULL),
(1288, 'OnTFOpersLoadingArmWeight_20104101', 1, 13000, 4000, NULL, 0, 0, 0, 'OnTFOpersLoadingArmWeight_20104101', 0, -1, 0, NULL, NULL, NULL),
(1289, 'OnTFOpersLoadingArmWeight_20104111', 1, 13000, 4000, NULL, 0, 0, 0, 'OnTFOpersLoadingArmWeight_20104111', 0, -1, 0, NULL, NULL, NULL),
(1290, 'OnTFOpersLoadingArmWeight_20104121', 1, 13000, 4000, NULL, 0, 0, 0, 'OnTFOpersLoadingArmWeight_20104121', 0, -1, 0, NULL, NULL, NULL),
(1291, 'OnTFOpersProductExportPressures_20102001', 1, 18000, 9060, NULL, 0, 0, 0, 'OnTFOpersProductExportPressures_20102001', 0, -1, 0, NULL, NULL, NULL),
(1292, 'OnTFOpersProductExportPressures_20102101', 1, 18000, 9060, NULL, 0, 0, 0, 'OnTFOpersProductExportPressures_20102101', 0, -1, 0, NULL, NULL, NULL),
(1293, 'OnshoreBeamPump', 0, 0, 0, NULL, 0, 0, 0, 'OnshoreBeamPump', 0, -1, 0, NULL, NULL, NULL),
(1294, 'OnshoreBoeCondensateEquivalent', 1, 0, 0, NULL, 0, 0, 0, 'OnshoreBoeCondensateEquivalent', 0, -1, 0, NULL, NULL, NULL),
(1295, 'OnshoreBoeGasEquivalent', 1, 0, 0, NULL, 0, 0, 0, 'OnshoreBoeGasEquivalent', 0, -1, 0, NULL, NULL, NULL),
(1296, 'OnshoreBoeOilEquivalent', 1, 0, 0, NULL, 0, 0, 0, 'OnshoreBoeOilEquivalent', 0, -1, 0, NULL, NULL, NULL),
(1297, 'OnshoreCompressorsFugitives', 1, 111000, 78000, NULL, 0, 0, 0, 'OnshoreCompressorsFugitives', 0, -1, 0, NULL, NULL, NULL),
(1298, 'OnshoreDieselDensity', 1, 38000, 21000, NULL, 0, 0, 0, 'OnshoreDieselDensity', 0, -1, 0, NULL, NULL, NULL),
(1299, 'OnshoreDistanceProCtoInfrastructure', 1, 1000, 1000, NULL, 0, 0, 0, 'OnshoreDistanceProCtoInfrastructure', 0, -1, 0, NULL, NULL, NULL),
(1300, 'OnshoreDownholeElectricPump', 0, 0, 0, NULL, 0, 0, 0, 'OnshoreDownholeElectricPump', 0, -1, 0, NULL, NULL, NULL),
(1301, 'OnshoreDownholeHydraulicPump', 0, 0, 0, NULL, 0, 0, 0, 'OnshoreDownholeHydraulicPump', 0, -1, 0, NULL, NULL, NULL),
(1302, 'OnshoreElevation', 1, 2000, 1000, NULL, 0, 0, 0, 'OnshoreElevation', 0, -1, 0, NULL, NULL, NULL),
(1303, 'OnshoreGasDehydration', 1, 111000, 78000, NULL, 0, 0, 0, 'OnshoreGasDehydration', 0, -1, 0, NULL, NULL, NULL),
(1304, 'OnshoreGasPipePigging', 1, 109000, 76000, NULL, 0, 0, 0, 'OnshoreGasPipePigging', 0, -1, 0, NULL, NULL, NULL),
(1305, 'OnshoreGasPipeRepair', 1, 110000, 77010, NULL, 0, 0, 0, 'OnshoreGasPipeRepair', 0, -1, 0, NULL, NULL, NULL),
(1306, 'OnshoreGasTurbinesFugitives', 1, 111000, 78000, NULL, 0, 0, 0, 'OnshoreGasTurbinesFugitives', 0, -1, 0, NULL, NULL, NULL),
(1312, 'OnshoreLeanGasMolecularWeightForGasCases', 1, 0, 0, NULL, 0, 0, 0, 'OnshoreLeanGasMolecularWeightForGasCases', 0, -1, 0, NULL, NULL, NULL),
(1313, 'OnshoreLeanGasMolecularWeightForOilCases', 1, 0, 0, NULL, 0, 0, 0, 'OnshoreLeanGasMolecularWeightForOilCases', 0, -1, 0, NULL, NULL, NULL),
(1314, 'OnshoreMaximumWellDeviation', 1, 0, 0, NULL, 0, 0, 0, 'OnshoreMaximumWellDeviation', 0, -1, 0, NULL, NULL, NULL),
(1315, 'OnshoreMercuryConcentration', 1, 104000, 72000, NULL, 0, 0, 0, 'OnshoreMercuryConcentration', 0, -1, 0, NULL, NULL, NULL),
(1316, 'OnshoreOilDehydration', 1, 111000, 78000, NULL, 0, 0, 0, 'OnshoreOilDehydration', 0, -1, 0, NULL, NULL, NULL),
(1317, 'OnshoreOnstreamDays', 1, 24000, 6000, NULL, 0, 0, 0, 'OnshoreOnstreamDays', 0, -1, 0, NULL, NULL, NULL),
(1318, 'OnshoreOthersEtc', 1, 112000, 79000, NULL, 0, 0, 0, 'OnshoreOthersEtc', 0, -1, 0, NULL, NULL, NULL),
(1319, 'OnshorePPDrillComp', NULL, 0, 0, 'TabPPDRPlatDevComplete', 0, 0, 0, 'OnshorePPDrillComp', 0, -1, 0, NULL, NULL, NULL),
(1320, 'OnshorePPDrillDev', NULL, 0, 0, 'tblDROnPPDrillDev', 0, 0, 0, 'OnshorePPDrillDev', 0, -1, 0, NULL, NULL, NULL),
(1321, 'OnshorePipelineStorageTimeDays', 1, 24000, 6000, NULL, 0, 0, 0, 'OnshorePipelineStorageTimeDays', 0, -1, 0, NULL, NULL, NULL),
(1322, 'OnshoreSeparatorsGas', 1, 111000, 78000, NULL, 0, 0, 0, 'OnshoreSeparatorsGas', 0, -1, 0, NULL, NULL, NULL),
(1323, 'OnshoreSeparatorsOil', 1, 111000, 78000, NULL, 0, 0, 0, 'OnshoreSeparatorsOil', 0, -1, 0, NULL, NULL, NULL),
(1324, 'OnshoreTankCarsStorageTimeDays', 1, 24000, 6000, NULL, 0, 0, 0, 'OnshoreTankCarsStorageTimeDays', 0, -1, 0, NULL, NULL, NULL),
(1326, 'OnshoreTankTruckStorageTimeDays', 1, 24000, 6000, NULL, 0, 0, 0, 'OnshoreTankTruckStorageTimeDays', 0, -1, 0, NULL, NULL, NULL),
(1327, 'OnshoreTankerStorageTimeDays', 1, 24000, 6000, NULL, 0, 0, 0, 'OnshoreTankerStorageTimeDays', 0, -1, 0, NULL, NULL, NULL),
(1328, 'OnshoreTurbineCompressorBlowdown', 1, 109000, 76000, NULL, 0, 0, 0, 'OnshoreTurbineCompressorBlowdown', 0, -1, 0, NULL, NULL, NULL),
(1329, 'OnshoreTurbineCompressorStart', 1, 109000, 76000, NULL, 0, 0, 0, 'OnshoreTurbineCompressorStart', 0, -1, 0, NULL, NULL, NULL),
(1330, 'OnshoreVentingColdFinger', 1, 108000, 75000, NULL, 0, 0, 0, 'OnshoreVentingColdFinger', 0, -1, 0, NULL, NULL, NULL),
(1331, 'OnshoreVentingConventional', 1, 108000, 75000, NULL, 0, 0, 0, 'OnshoreVentingConventional', 0, -1, 0, NULL, NULL, NULL),
(1332, 'OnshoreVentingDrizo', 1, 108000, 75000, NULL, 0, 0, 0, 'OnshoreVentingDrizo', 0, -1, 0, NULL, NULL, NULL),
(1333, 'OnshoreVentingMoleSieve', 1, 108000, 75000, NULL, 0, 0, 0, 'OnshoreVentingMoleSieve', 0, -1, 0, NULL, NULL, NULL),
(1334, 'OnshoreVentingStrippingGas', 1, 108000, 75000, NULL, 0, 0, 0, 'OnshoreVentingStrippingGas', 0, -1, 0, NULL, NULL, NULL),
(1335, 'OnshoreWaxyCrude', 0, 0, 0, NULL, 0, 0, 0, 'OnshoreWaxyCrude', 0, -1, 0, NULL, NULL, NULL),
(1336, 'OnshoreWellMaintGas', 1, 109000, 76000, NULL, 0, 0, 0, 'OnshoreWellMaintGas', 0, -1, 0, NULL, NULL, NULL),
(1337, 'OnshoreWellMaintOil', 1, 109000, 76000, NULL, 0, 0, 0, 'OnshoreWellMaintOil', 0, -1, 0, NULL, NULL, NULL),
(1338, 'OnshoreWellMaintenanceRigFuelConsumption', 1, 32000, 15050, NULL, 0, 0, 0, 'OnshoreWellMaintenanceRigFuelConsumption', 0, -1, 0, NULL, NULL, NULL),
(1339, 'OnshoreWellheadsGas', 1, 111000, 78000, NULL, 0, 0, 0, 'OnshoreWellheadsGas', 0, -1, 0, NULL, NULL, NULL),
(1340, 'OnshoreWellheadsOilHeavy', 1, 111000, 78000, NULL, 0, 0, 0, 'OnshoreWellheadsOilHeavy', 0, -1, 0, NULL, NULL, NULL),
(1341, 'OnshoreWellheadsOilLight', 1, 111000, 78000, NULL, 0, 0, 0, 'OnshoreWellheadsOilLight', 0, -1, 0, NULL, NULL, NULL),
(1342, 'Op_PlatDevCompPP', NULL, 0, 0, 'TabPPDRPlatDevComplete', 0, 0, 0, 'Op_PlatDevCompPP', 0, -1, 0, NULL, NULL, NULL),
(1344, 'Op_PlatDevLearningPP', NULL, 0, 0, 'Op_PlatDevLearningPP', 0, 0, 0, 'Op_PlatDevLearningPP', 0, -1, 0, NULL, NULL, NULL),
(1345, 'Op_SemiDevCompPP', NULL, 0, 0, 'TabPPDRPlatDevComplete', 0, 0, 0, 'Op_SemiDevCompPP', 0, -1, 0, NULL, NULL, NULL),
(1350, 'OperationsCampPresent', 0, 0, 0, NULL, 0, 0, 0, 'OperationsCampPresent', 0, -1, 0, NULL, NULL, NULL),
(1363, 'PBlastWall', 1, 0, 0, NULL, 0, 0, 0, 'PBlastWall', 0, -1, 0, NULL, NULL, NULL),
(1364, 'PConComms', 1, 0, 0, NULL, 0, 0, 0, 'PConComms', 0, -1, 0, NULL, NULL, NULL),
(1365, 'PDrilling', 1, 0, 0, NULL, 0, 0, 0, 'PDrilling', 0, -1, 0, NULL, NULL, NULL),
(1366, 'PEleBldg', 1, 0, 0, NULL, 0, 0, 0, 'PEleBldg', 0, -1, 0, NULL, NULL, NULL),
(1367, 'PFacSubs', 1, 0, 0, NULL, 0, 0, 0, 'PFacSubs', 0, -1, 0, NULL, NULL, NULL),
(1368, 'PFlare', 1, 0, 0, NULL, 0, 0, 0, 'PFlare', 0, -1, 0, NULL, NULL, NULL),
(1369, 'PGasCompExp', 1, 0, 0, NULL, 0, 0, 0, 'PGasCompExp', 0, -1, 0, NULL, NULL, NULL),
(1370, 'PGasCompGIGL', 1, 0, 0, NULL, 0, 0, 0, 'PGasCompGIGL', 0, -1, 0, NULL, NULL, NULL),
(1371, 'PGasProcessing', 1, 0, 0, NULL, 0, 0, 0, 'PGasProcessing', 0, -1, 0, NULL, NULL, NULL),
(1372, 'PIPELINESIZING_MATERIALPROPERTIES', NULL, 0, 0, 'TabPLMaterialProperties', 0, 0, 0, 'PIPELINESIZING_MATERIALPROPERTIES', 0, -1, 0, NULL, NULL, NULL),
(1384, 'PLOnStationSafety', NULL, 0, 0, 'tblPLOnStationSafety', 0, 0, 0, 'PLOnStationSafety', 0, -1, 0, NULL, NULL, NULL),
(1385, 'PMatElec', 1, 0, 0, NULL, 0, 0, 0, 'PMatElec', 0, -1, 0, NULL, NULL, NULL),
(1386, 'PMatInstr', 1, 0, 0, NULL, 0, 0, 0, 'PMatInstr', 0, -1, 0, NULL, NULL, NULL),
(1387, 'PMatOthers', 1, 0, 0, NULL, 0, 0, 0, 'PMatOthers', 0, -1, 0, NULL, NULL, NULL),
(1388, 'PMatPipe', 1, 0, 0, NULL, 0, 0, 0, 'PMatPipe', 0, -1, 0, NULL, NULL, NULL),
(1389, 'PMatSteel', 1, 0, 0, NULL, 0, 0, 0, 'PMatSteel', 0, -1, 0, NULL, NULL, NULL),
(1390, 'POilExport', 1, 0, 0, NULL, 0, 0, 0, 'POilExport', 0, -1, 0, NULL, NULL, NULL),
(1391, 'POilProcessing', 1, 0, 0, NULL, 0, 0, 0, 'POilProcessing', 0, -1, 0, NULL, NULL, NULL),
(1392, 'PPDrillDev', NULL, 0, 0, 'PPDrillDev', 0, 0, 0, 'PPDrillDev', 0, -1, 0, NULL, NULL, NULL),
(1393, 'PQuarters', 1, 0, 0, NULL, 0, 0, 0, 'PQuarters', 0, -1, 0, NULL, NULL, NULL),
(1394, 'PRDepuraterArea', NULL, 0, 0, 'tblPRDepuraterArea', 0, 0, 0, 'PRDepuraterArea', 0, -1, 0, NULL, NULL, NULL),
(1396, 'PRDepuraterPower', NULL, 0, 0, 'tblPRDepuraterPower', 0, 0, 0, 'PRDepuraterPower', 0, -1, 0, NULL, NULL, NULL),
(1397, 'PRDepuraterWeight', NULL, 0, 0, 'tblPRDepuraterWeight', 0, 0, 0, 'PRDepuraterWeight', 0, -1, 0, NULL, NULL, NULL),
(1399, 'PRFlashDrumArea', NULL, 0, 0, 'tblPRFlashDrumArea', 0, 0, 0, 'PRFlashDrumArea', 0, -1, 0, NULL, NULL, NULL),
(1401, 'PRFlashDrumWeight', NULL, 0, 0, 'tblPRFlashDrumWeight', 0, 0, 0, 'PRFlashDrumWeight', 0, -1, 0, NULL, NULL, NULL),
(1402, 'PRTiltedPlateSeparatorArea', NULL, 0, 0, 'tblPRTPSArea', 0, 0, 0, 'PRTiltedPlateSeparatorArea', 0, -1, 0, NULL, NULL, NULL),
(1404, 'PRTiltedPlateSeparatorWeight', NULL, 0, 0, 'tblPRTPSWeight', 0, 0, 0, 'PRTiltedPlateSeparatorWeight', 0, -1, 0, NULL, NULL, NULL),
(1406, 'PUtil', 1, 0, 0, NULL, 0, 0, 0, 'PUtil', 0, -1, 0, NULL, NULL, NULL),
(1407, 'PWaterInj', 1, 0, 0, NULL, 0, 0, 0, 'PWaterInj', 0, -1, 0, NULL, NULL, NULL),
(1408, 'PWell', 1, 0, 0, NULL, 0, 0, 0, 'PWell', 0, -1, 0, NULL, NULL, NULL),
(1417, 'PhysicalProperties', NULL, 0, 0, 'PhysicalProperties', 0, 0, 0, 'PhysicalProperties', 0, -1, 0, NULL, NULL, NULL),
(1418, 'Pickup4WDFuelConsumption', 1, 107000, 74000, NULL, 0, 0, 0, 'Pickup4WDFuelConsumption', 0, -1, 0, NULL, NULL, NULL),
(1431, 'PilotMultilateralSurfaceMill', 1, 22000, 6030, NULL, 0, 0, 0, 'PilotMultilateralSurfaceMill', 0, -1, 0, NULL, NULL, NULL),
(1437, 'PipelineBuriedBlastRock', 0, 0, 0, NULL, 0, 0, 0, 'PipelineBuriedBlastRock', 0, -1, 0, NULL, NULL, NULL),
(1438, 'PipelineBuriedImprovedAreasCountryside', 0, 0, 0, NULL, 0, 0, 0, 'PipelineBuriedImprovedAreasCountryside', 0, -1, 0, NULL, NULL, NULL),
(1439, 'PipelineBuriedImprovedAreasUrban', 0, 0, 0, NULL, 0, 0, 0, 'PipelineBuriedImprovedAreasUrban', 0, -1, 0, NULL, NULL, NULL),
(1440, 'PipelineBuriedNormalUseClayNotRockyGeoTechLow', 0, 0, 0, NULL, 0, 0, 0, 'PipelineBuriedNormalUseClayNotRockyGeoTechLow', 0, -1, 0, NULL, NULL, NULL),
(1441, 'PipelineBuriedNormalUseClearRockyAreaGeoTechHigh', 0, 0, 0, NULL, 0, 0, 0, 'PipelineBuriedNormalUseClearRockyAreaGeoTechHigh', 0, -1, 0, NULL, NULL, NULL),
(1442, 'PipelineBuriedNormalUseSandySandstoneUnstableRock', 0, 0, 0, NULL, 0, 0, 0, 'PipelineBuriedNormalUseSandySandstoneUnstableRock', 0, -1, 0, NULL, NULL, NULL),
(1443, 'PipelineBuriedVeryMushySwampyCultivated', 0, 0, 0, NULL, 0, 0, 0, 'PipelineBuriedVeryMushySwampyCultivated', 0, -1, 0, NULL, NULL, NULL),
(1444, 'PipelineConstructionFactorBuried', 1, 0, 0, NULL, 0, 0, 0, 'PipelineConstructionFactorBuried', 0, -1, 0, NULL, NULL, NULL),
(1445, 'PipelineConstructionFactorElevated', 1, 0, 0, NULL, 0, 0, 0, 'PipelineConstructionFactorElevated', 0, -1, 0, NULL, NULL, NULL),
(1446, 'PipelineConstructionFactorSurface', 1, 0, 0, NULL, 0, 0, 0, 'PipelineConstructionFactorSurface', 0, -1, 0, NULL, NULL, NULL),
(1447, 'PipelineDesignMhsCrossings', 1, 27000, 12020, NULL, 0, 0, 0, 'PipelineDesignMhsCrossings', 0, -1, 0, NULL, NULL, NULL),
(1448, 'PipelineDesignMhsLinePipe', 1, 29000, 14010, NULL, 0, 0, 0, 'PipelineDesignMhsLinePipe', 0, -1, 0, NULL, NULL, NULL),
(1449, 'PipelineDurBaseDesignMHs', 1, 27000, 12020, NULL, 0, 0, 0, 'PipelineDurBaseDesignMHs', 0, -1, 0, NULL, NULL, NULL),
(1450, 'PipelineElevatedBlastRock', 1, 0, 0, NULL, 0, 0, 0, 'PipelineElevatedBlastRock', 0, -1, 0, NULL, NULL, NULL),
(1451, 'PipelineElevatedImprovedAreasCountryside', 1, 0, 0, NULL, 0, 0, 0, 'PipelineElevatedImprovedAreasCountryside', 0, -1, 0, NULL, NULL, NULL),
(1452, 'PipelineElevatedImprovedAreasUrban', 1, 0, 0, NULL, 0, 0, 0, 'PipelineElevatedImprovedAreasUrban', 0, -1, 0, NULL, NULL, NULL),
(1453, 'PipelineElevatedNormalUseClayNotRockyGeoTechLow', 1, 0, 0, NULL, 0, 0, 0, 'PipelineElevatedNormalUseClayNotRockyGeoTechLow', 0, -1, 0, NULL, NULL, NULL),
(1454, 'PipelineElevatedNormalUseClearRockyAreaGeoTechHigh', 1, 0, 0, NULL, 0, 0, 0, 'PipelineElevatedNormalUseClearRockyAreaGeoTechHigh', 0, -1, 0, NULL, NULL, NULL),
(1455, 'PipelineElevatedNormalUseSandySandstoneUnstableRock', 1, 0, 0, NULL, 0, 0, 0, 'PipelineElevatedNormalUseSandySandstoneUnstableRock', 0, -1, 0, NULL, NULL, NULL),
(1456, 'PipelineElevatedVeryMushySwampyCultivated', 1, 0, 0, NULL, 0, 0, 0, 'PipelineElevatedVeryMushySwampyCultivated', 0, -1, 0, NULL, NULL, NULL),
(1457, 'PipelineSurfaceBlastRock', 0, 0, 0, NULL, 0, 0, 0, 'PipelineSurfaceBlastRock', 0, -1, 0, NULL, NULL, NULL),
(1458, 'PipelineSurfaceImprovedAreasCountryside', 0, 0, 0, NULL, 0, 0, 0, 'PipelineSurfaceImprovedAreasCountryside', 0, -1, 0, NULL, NULL, NULL),
(1459, 'PipelineSurfaceImprovedAreasUrban', 0, 0, 0, NULL, 0, 0, 0, 'PipelineSurfaceImprovedAreasUrban', 0, -1, 0, NULL, NULL, NULL),
(1460, 'PipelineSurfaceNormalUseClayNotRockyGeoTechLow', 0, 0, 0, NULL, 0, 0, 0, 'PipelineSurfaceNormalUseClayNotRockyGeoTechLow', 0, -1, 0, NULL, NULL, NULL),
(1461, 'PipelineSurfaceNormalUseClearRockyAreaGeoTechHigh', 0, 0, 0, NULL, 0, 0, 0, 'PipelineSurfaceNormalUseClearRockyAreaGeoTechHigh', 0, -1, 0, NULL, NULL, NULL),
(1462, 'PipelineSurfaceNormalUseSandySandstoneUnstableRock', 0, 0, 0, NULL, 0, 0, 0, 'PipelineSurfaceNormalUseSandySandstoneUnstableRock', 0, -1, 0, NULL, NULL, NULL),
(1463, 'PipelineSurfaceVeryMushySwampyCultivated', 0, 0, 0, NULL, 0, 0, 0, 'PipelineSurfaceVeryMushySwampyCultivated', 0, -1, 0, NULL, NULL, NULL),
(1464, 'PipelineTerrainFactorBlastRock', 1, 0, 0, NULL, 0, 0, 0, 'PipelineTerrainFactorBlastRock', 0, -1, 0, NULL, NULL, NULL),
(1465, 'PipelineTerrainFactorImprovedAreasCountryside', 1, 0, 0, NULL, 0, 0, 0, 'PipelineTerrainFactorImprovedAreasCountryside', 0, -1, 0, NULL, NULL, NULL),
(1466, 'PipelineTerrainFactorImprovedAreasUrban', 1, 0, 0, NULL, 0, 0, 0, 'PipelineTerrainFactorImprovedAreasUrban', 0, -1, 0, NULL, NULL, NULL),
(1467, 'PipelineTerrainFactorNormalUseClayNotRockyGeoTechLow', 1, 0, 0, NULL, 0, 0, 0, 'PipelineTerrainFactorNormalUseClayNotRockyGeoTechLow', 0, -1, 0, NULL, NULL, NULL),
(1468, 'PipelineTerrainFactorNormalUseClearRockyAreaGeoTechHigh', 1, 0, 0, NULL, 0, 0, 0, 'PipelineTerrainFactorNormalUseClearRockyAreaGeoTechHigh', 0, -1, 0, NULL, NULL, NULL),
(1469, 'PipelineTerrainFactorNormalUseSandySandstoneUnstableRock', 1, 0, 0, NULL, 0, 0, 0, 'PipelineTerrainFactorNormalUseSandySandstoneUnstableRock', 0, -1, 0, NULL, NULL, NULL),
(1470, 'PipelineTerrainFactorVeryMushySwampyCultivated', 1, 0, 0, NULL, 0, 0, 0, 'PipelineTerrainFactorVeryMushySwampyCultivated', 0, -1, 0, NULL, NULL, NULL),
(1471, 'PipelineTieInInstallationSupportVesselTimeExportEndHubFlangedMetallicSealMax', 1, 22000, 6030, NULL, 0, 0, 0, 'PipelineTieInInstallationSupportVesselTimeExportEndHubFlangedMetallicSealMax', 0, -1, 0, NULL, NULL, NULL),
(1472, 'PipelineTieInInstallationSupportVesselTimeExportEndHubFlangedMetallicSealMin', 1, 22000, 6030, NULL, 0, 0, 0, 'PipelineTieInInstallationSupportVesselTimeExportEndHubFlangedMetallicSealMin', 0, -1, 0, NULL, NULL, NULL),
(1473, 'PipelineTieInInstallationSupportVesselTimeExportEndHubFramingPipelineEndMax', 1, 22000, 6030, NULL, 0, 0, 0, 'PipelineTieInInstallationSupportVesselTimeExportEndHubFramingPipelineEndMax', 0, -1, 0, NULL, NULL, NULL),
(1474, 'PipelineTieInInstallationSupportVesselTimeExportEndHubFramingPipelineEndMin', 1, 22000, 6030, NULL, 0, 0, 0, 'PipelineTieInInstallationSupportVesselTimeExportEndHubFramingPipelineEndMin', 0, -1, 0, NULL, NULL, NULL),
(1475, 'PipelineTieInInstallationSupportVesselTimeExportEndPipeEndFlexibleSealLatchMax', 1, 22000, 6030, NULL, 0, 0, 0, 'PipelineTieInInstallationSupportVesselTimeExportEndPipeEndFlexibleSealLatchMax', 0, -1, 0, NULL, NULL, NULL),
(1476, 'PipelineTieInInstallationSupportVesselTimeExportEndPipeEndFlexibleSealLatchMin', 1, 22000, 6030, NULL, 0, 0, 0, 'PipelineTieInInstallationSupportVesselTimeExportEndPipeEndFlexibleSealLatchMin', 0, -1, 0, NULL, NULL, NULL),
(1477, 'PipelineTieInInstallationSupportVesselTimeExportEndPipeEndMetallicSealLatchMax', 1, 22000, 6030, NULL, 0, 0, 0, 'PipelineTieInInstallationSupportVesselTimeExportEndPipeEndMetallicSealLatchMax', 0, -1, 0, NULL, NULL, NULL),
(1478, 'PipelineTieInInstallationSupportVesselTimeExportEndPipeEndMetallicSealLatchMin', 1, 22000, 6030, NULL, 0, 0, 0, 'PipelineTieInInstallationSupportVesselTimeExportEndPipeEndMetallicSealLatchMin', 0, -1, 0, NULL, NULL, NULL),
(1479, 'PipelineTieInInstallationSupportVesselTimeExportEndSubseaManifoldMax', 1, 22000, 6030, NULL, 0, 0, 0, 'PipelineTieInInstallationSupportVesselTimeExportEndSubseaManifoldMax', 0, -1, 0, NULL, NULL, NULL),
(1480, 'PipelineTieInInstallationSupportVesselTimeExportEndSubseaManifoldMin', 1, 22000, 6030, NULL, 0, 0, 0, 'PipelineTieInInstallationSupportVesselTimeExportEndSubseaManifoldMin', 0, -1, 0, NULL, NULL, NULL),
(1481, 'PipelineTieInInstallationSupportVesselTimeReceivingEndHubFlangedMetallicSealMax', 1, 22000, 6030, NULL, 0, 0, 0, 'PipelineTieInInstallationSupportVesselTimeReceivingEndHubFlangedMetallicSealMax', 0, -1, 0, NULL, NULL, NULL),
(1482, 'PipelineTieInInstallationSupportVesselTimeReceivingEndHubFlangedMetallicSealMin', 1, 22000, 6030, NULL, 0, 0, 0, 'PipelineTieInInstallationSupportVesselTimeReceivingEndHubFlangedMetallicSealMin', 0, -1, 0, NULL, NULL, NULL),
(1483, 'PipelineTieInInstallationSupportVesselTimeReceivingEndHubFramingPipelineEndMax', 1, 22000, 6030, NULL, 0, 0, 0, 'PipelineTieInInstallationSupportVesselTimeReceivingEndHubFramingPipelineEndMax', 0, -1, 0, NULL, NULL, NULL),
(1484, 'PipelineTieInInstallationSupportVesselTimeReceivingEndHubFramingPipelineEndMin', 1, 22000, 6030, NULL, 0, 0, 0, 'PipelineTieInInstallationSupportVesselTimeReceivingEndHubFramingPipelineEndMin', 0, -1, 0, NULL, NULL, NULL),
(1485, 'PipelineTieInInstallationSupportVesselTimeReceivingEndPipeEndFlexibleSealLatchMax', 1, 22000, 6030, NULL, 0, 0, 0, 'PipelineTieInInstallationSupportVesselTimeReceivingEndPipeEndFlexibleSealLatchMax', 0, -1, 0, NULL, NULL, NULL),
(1486, 'PipelineTieInInstallationSupportVesselTimeReceivingEndPipeEndFlexibleSealLatchMin', 1, 22000, 6030, NULL, 0, 0, 0, 'PipelineTieInInstallationSupportVesselTimeReceivingEndPipeEndFlexibleSealLatchMin', 0, -1, 0, NULL, NULL, NULL),
(1487, 'PipelineTieInInstallationSupportVesselTimeReceivingEndPipeEndMetallicSealLatchMax', 1, 22000, 6030, NULL, 0, 0, 0, 'PipelineTieInInstallationSupportVesselTimeReceivingEndPipeEndMetallicSealLatchMax', 0, -1, 0, NULL, NULL, NULL),
(1488, 'PipelineTieInInstallationSupportVesselTimeReceivingEndPipeEndMetallicSealLatchMin', 1, 22000, 6030, NULL, 0, 0, 0, 'PipelineTieInInstallationSupportVesselTimeReceivingEndPipeEndMetallicSealLatchMin', 0, -1, 0, NULL, NULL, NULL),
(1489, 'PipelineTieInInstallationSupportVesselTimeReceivingEndRiserMax', 1, 22000, 6030, NULL, 0, 0, 0, 'PipelineTieInInstallationSupportVesselTimeReceivingEndRiserMax', 0, -1, 0, NULL, NULL, NULL),
(1490, 'PipelineTieInInstallationSupportVesselTimeReceivingEndRiserMin', 1, 22000, 6030, NULL, 0, 0, 0, 'PipelineTieInInstallationSupportVesselTimeReceivingEndRiserMin', 0, -1, 0, NULL, NULL, NULL),
(1504, 'PlatformAirCoolerYn', 0, 0, 0, NULL, 0, 0, 0, 'PlatformAirCoolerYn', 0, -1, 0, NULL, NULL, NULL),
(1514, 'PmMduPrXBak', 1, 0, 0, NULL, 0, 0, 0, 'PmMduPrXBak', 0, -1, 0, NULL, NULL, NULL),
(1515, 'PmPipSpoolPr', 1, 0, 0, NULL, 0, 0, 0, 'PmPipSpoolPr', 0, -1, 0, NULL, NULL, NULL),
(1516, 'PmStlWrkPr', 1, 0, 0, NULL, 0, 0, 0, 'PmStlWrkPr', 0, -1, 0, NULL, NULL, NULL),
(1520, 'PowerDecommMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'PowerDecommMhrs', 0, -1, 0, NULL, NULL, NULL),
(1533, 'PowerRemovalMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'PowerRemovalMhrs', 0, -1, 0, NULL, NULL, NULL),
(1560, 'Ppower', 1, 0, 0, NULL, 0, 0, 0, 'Ppower', 0, -1, 0, NULL, NULL, NULL),
(1580, 'ProdFacAccessoryElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacAccessoryElectric', 0, -1, 0, NULL, NULL, NULL),
(1581, 'ProdFacAccessoryInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacAccessoryInstrument', 0, -1, 0, NULL, NULL, NULL),
(1582, 'ProdFacAccessoryOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacAccessoryOthers', 0, -1, 0, NULL, NULL, NULL),
(1583, 'ProdFacAccessoryPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacAccessoryPiping', 0, -1, 0, NULL, NULL, NULL),
(1584, 'ProdFacAccessorySteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacAccessorySteelwork', 0, -1, 0, NULL, NULL, NULL),
(1585, 'ProdFacAmineRemovalElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacAmineRemovalElectric', 0, -1, 0, NULL, NULL, NULL),
(1586, 'ProdFacAmineRemovalInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacAmineRemovalInstrument', 0, -1, 0, NULL, NULL, NULL),
(1587, 'ProdFacAmineRemovalOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacAmineRemovalOthers', 0, -1, 0, NULL, NULL, NULL),
(1588, 'ProdFacAmineRemovalPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacAmineRemovalPiping', 0, -1, 0, NULL, NULL, NULL),
(1589, 'ProdFacAmineRemovalSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacAmineRemovalSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1590, 'ProdFacAtmosphericStorageElectric', 1, 92000, 60020, NULL, 0, 0, 0, 'ProdFacAtmosphericStorageElectric', 0, -1, 0, NULL, NULL, NULL),
(1591, 'ProdFacAtmosphericStorageInstrument', 1, 92000, 60020, NULL, 0, 0, 0, 'ProdFacAtmosphericStorageInstrument', 0, -1, 0, NULL, NULL, NULL),
(1592, 'ProdFacAtmosphericStorageOthers', 1, 92000, 60020, NULL, 0, 0, 0, 'ProdFacAtmosphericStorageOthers', 0, -1, 0, NULL, NULL, NULL),
(1593, 'ProdFacAtmosphericStoragePiping', 1, 92000, 60020, NULL, 0, 0, 0, 'ProdFacAtmosphericStoragePiping', 0, -1, 0, NULL, NULL, NULL),
(1594, 'ProdFacAtmosphericStorageSteelwork', 1, 92000, 60020, NULL, 0, 0, 0, 'ProdFacAtmosphericStorageSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1595, 'ProdFacCO2MembraneElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacCO2MembraneElectric', 0, -1, 0, NULL, NULL, NULL),
(1596, 'ProdFacCO2MembraneInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacCO2MembraneInstrument', 0, -1, 0, NULL, NULL, NULL),
(1597, 'ProdFacCO2MembraneOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacCO2MembraneOthers', 0, -1, 0, NULL, NULL, NULL),
(1598, 'ProdFacCO2MembranePiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacCO2MembranePiping', 0, -1, 0, NULL, NULL, NULL),
(1599, 'ProdFacCO2MembraneSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacCO2MembraneSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1600, 'ProdFacCO2MembraneStepElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacCO2MembraneStepElectric', 0, -1, 0, NULL, NULL, NULL),
(1601, 'ProdFacCO2MembraneStepInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacCO2MembraneStepInstrument', 0, -1, 0, NULL, NULL, NULL),
(1602, 'ProdFacCO2MembraneStepOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacCO2MembraneStepOthers', 0, -1, 0, NULL, NULL, NULL),
(1603, 'ProdFacCO2MembraneStepPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacCO2MembraneStepPiping', 0, -1, 0, NULL, NULL, NULL),
(1604, 'ProdFacCO2MembraneStepSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacCO2MembraneStepSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1605, 'ProdFacCO2PreTreatmentElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacCO2PreTreatmentElectric', 0, -1, 0, NULL, NULL, NULL),
(1606, 'ProdFacCO2PreTreatmentInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacCO2PreTreatmentInstrument', 0, -1, 0, NULL, NULL, NULL),
(1607, 'ProdFacCO2PreTreatmentOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacCO2PreTreatmentOthers', 0, -1, 0, NULL, NULL, NULL),
(1608, 'ProdFacCO2PreTreatmentPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacCO2PreTreatmentPiping', 0, -1, 0, NULL, NULL, NULL),
(1609, 'ProdFacCO2PreTreatmentSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacCO2PreTreatmentSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1610, 'ProdFacCommElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacCommElectric', 0, -1, 0, NULL, NULL, NULL),
(1611, 'ProdFacCommInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacCommInstrument', 0, -1, 0, NULL, NULL, NULL),
(1612, 'ProdFacCommOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacCommOthers', 0, -1, 0, NULL, NULL, NULL),
(1613, 'ProdFacCommPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacCommPiping', 0, -1, 0, NULL, NULL, NULL),
(1614, 'ProdFacCommSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacCommSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1615, 'ProdFacCrHeatElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacCrHeatElectric', 0, -1, 0, NULL, NULL, NULL),
(1616, 'ProdFacCrHeatInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacCrHeatInstrument', 0, -1, 0, NULL, NULL, NULL),
(1617, 'ProdFacCrHeatOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacCrHeatOthers', 0, -1, 0, NULL, NULL, NULL),
(1618, 'ProdFacCrHeatPheElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacCrHeatPheElectric', 0, -1, 0, NULL, NULL, NULL),
(1619, 'ProdFacCrHeatPheInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacCrHeatPheInstrument', 0, -1, 0, NULL, NULL, NULL),
(1620, 'ProdFacCrHeatPheOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacCrHeatPheOthers', 0, -1, 0, NULL, NULL, NULL),
(1621, 'ProdFacCrHeatPhePiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacCrHeatPhePiping', 0, -1, 0, NULL, NULL, NULL),
(1622, 'ProdFacCrHeatPheSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacCrHeatPheSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1623, 'ProdFacCrHeatPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacCrHeatPiping', 0, -1, 0, NULL, NULL, NULL),
(1624, 'ProdFacCrHeatSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacCrHeatSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1625, 'ProdFacDehFacElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacDehFacElectric', 0, -1, 0, NULL, NULL, NULL),
(1626, 'ProdFacDehFacInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacDehFacInstrument', 0, -1, 0, NULL, NULL, NULL),
(1627, 'ProdFacDehFacOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacDehFacOthers', 0, -1, 0, NULL, NULL, NULL),
(1628, 'ProdFacDehFacPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacDehFacPiping', 0, -1, 0, NULL, NULL, NULL),
(1629, 'ProdFacDehFacSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacDehFacSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1630, 'ProdFacDehTanElectric', 1, 92000, 60020, NULL, 0, 0, 0, 'ProdFacDehTanElectric', 0, -1, 0, NULL, NULL, NULL),
(1631, 'ProdFacDehTanInstrument', 1, 92000, 60020, NULL, 0, 0, 0, 'ProdFacDehTanInstrument', 0, -1, 0, NULL, NULL, NULL),
(1632, 'ProdFacDehTanOthers', 1, 92000, 60020, NULL, 0, 0, 0, 'ProdFacDehTanOthers', 0, -1, 0, NULL, NULL, NULL),
(1633, 'ProdFacDehTanPiping', 1, 92000, 60020, NULL, 0, 0, 0, 'ProdFacDehTanPiping', 0, -1, 0, NULL, NULL, NULL),
(1634, 'ProdFacDehTanSteelwork', 1, 92000, 60020, NULL, 0, 0, 0, 'ProdFacDehTanSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1635, 'ProdFacDehyGlycolElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacDehyGlycolElectric', 0, -1, 0, NULL, NULL, NULL),
(1636, 'ProdFacDehyGlycolInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacDehyGlycolInstrument', 0, -1, 0, NULL, NULL, NULL),
(1637, 'ProdFacDehyGlycolOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacDehyGlycolOthers', 0, -1, 0, NULL, NULL, NULL),
(1638, 'ProdFacDehyGlycolPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacDehyGlycolPiping', 0, -1, 0, NULL, NULL, NULL),
(1639, 'ProdFacDehyGlycolSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacDehyGlycolSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1640, 'ProdFacDehyMolSievesBedElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacDehyMolSievesBedElectric', 0, -1, 0, NULL, NULL, NULL),
(1641, 'ProdFacDehyMolSievesBedInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacDehyMolSievesBedInstrument', 0, -1, 0, NULL, NULL, NULL),
(1642, 'ProdFacDehyMolSievesBedOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacDehyMolSievesBedOthers', 0, -1, 0, NULL, NULL, NULL),
(1643, 'ProdFacDehyMolSievesBedPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacDehyMolSievesBedPiping', 0, -1, 0, NULL, NULL, NULL),
(1644, 'ProdFacDehyMolSievesBedSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacDehyMolSievesBedSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1645, 'ProdFacDehyMolSievesVesselElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacDehyMolSievesVesselElectric', 0, -1, 0, NULL, NULL, NULL),
(1646, 'ProdFacDehyMolSievesVesselInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacDehyMolSievesVesselInstrument', 0, -1, 0, NULL, NULL, NULL),
(1647, 'ProdFacDehyMolSievesVesselOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacDehyMolSievesVesselOthers', 0, -1, 0, NULL, NULL, NULL),
(1648, 'ProdFacDehyMolSievesVesselPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacDehyMolSievesVesselPiping', 0, -1, 0, NULL, NULL, NULL),
(1649, 'ProdFacDehyMolSievesVesselSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacDehyMolSievesVesselSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1650, 'ProdFacDewRefrigElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacDewRefrigElectric', 0, -1, 0, NULL, NULL, NULL),
(1651, 'ProdFacDewRefrigInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacDewRefrigInstrument', 0, -1, 0, NULL, NULL, NULL),
(1652, 'ProdFacDewRefrigOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacDewRefrigOthers', 0, -1, 0, NULL, NULL, NULL),
(1653, 'ProdFacDewRefrigPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacDewRefrigPiping', 0, -1, 0, NULL, NULL, NULL),
(1654, 'ProdFacDewRefrigSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacDewRefrigSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1655, 'ProdFacDewTurboElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacDewTurboElectric', 0, -1, 0, NULL, NULL, NULL),
(1656, 'ProdFacDewTurboInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacDewTurboInstrument', 0, -1, 0, NULL, NULL, NULL),
(1657, 'ProdFacDewTurboOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacDewTurboOthers', 0, -1, 0, NULL, NULL, NULL),
(1658, 'ProdFacDewTurboPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacDewTurboPiping', 0, -1, 0, NULL, NULL, NULL),
(1659, 'ProdFacDewTurboSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacDewTurboSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1660, 'ProdFacGCCentrifElectElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacGCCentrifElectElectric', 0, -1, 0, NULL, NULL, NULL),
(1661, 'ProdFacGCCentrifElectInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacGCCentrifElectInstrument', 0, -1, 0, NULL, NULL, NULL),
(1662, 'ProdFacGCCentrifElectOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacGCCentrifElectOthers', 0, -1, 0, NULL, NULL, NULL),
(1663, 'ProdFacGCCentrifElectPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacGCCentrifElectPiping', 0, -1, 0, NULL, NULL, NULL),
(1664, 'ProdFacGCCentrifElectSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacGCCentrifElectSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1665, 'ProdFacGCCentrifTurbElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacGCCentrifTurbElectric', 0, -1, 0, NULL, NULL, NULL),
(1666, 'ProdFacGCCentrifTurbInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacGCCentrifTurbInstrument', 0, -1, 0, NULL, NULL, NULL),
(1667, 'ProdFacGCCentrifTurbOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacGCCentrifTurbOthers', 0, -1, 0, NULL, NULL, NULL),
(1668, 'ProdFacGCCentrifTurbPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacGCCentrifTurbPiping', 0, -1, 0, NULL, NULL, NULL),
(1669, 'ProdFacGCCentrifTurbSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacGCCentrifTurbSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1670, 'ProdFacGCCoolerElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacGCCoolerElectric', 0, -1, 0, NULL, NULL, NULL),
(1671, 'ProdFacGCCoolerInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacGCCoolerInstrument', 0, -1, 0, NULL, NULL, NULL),
(1672, 'ProdFacGCCoolerOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacGCCoolerOthers', 0, -1, 0, NULL, NULL, NULL),
(1673, 'ProdFacGCCoolerPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacGCCoolerPiping', 0, -1, 0, NULL, NULL, NULL),
(1674, 'ProdFacGCCoolerSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacGCCoolerSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1675, 'ProdFacGCKoElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacGCKoElectric', 0, -1, 0, NULL, NULL, NULL),
(1676, 'ProdFacGCKoInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacGCKoInstrument', 0, -1, 0, NULL, NULL, NULL),
(1677, 'ProdFacGCKoOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacGCKoOthers', 0, -1, 0, NULL, NULL, NULL),
(1678, 'ProdFacGCKoPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacGCKoPiping', 0, -1, 0, NULL, NULL, NULL),
(1679, 'ProdFacGCKoSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacGCKoSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1680, 'ProdFacGCReciprocElectElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacGCReciprocElectElectric', 0, -1, 0, NULL, NULL, NULL),
(1681, 'ProdFacGCReciprocElectInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacGCReciprocElectInstrument', 0, -1, 0, NULL, NULL, NULL),
(1682, 'ProdFacGCReciprocElectOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacGCReciprocElectOthers', 0, -1, 0, NULL, NULL, NULL),
(1683, 'ProdFacGCReciprocElectPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacGCReciprocElectPiping', 0, -1, 0, NULL, NULL, NULL),
(1684, 'ProdFacGCReciprocElectSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacGCReciprocElectSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1685, 'ProdFacGCReciprocGasEngnElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacGCReciprocGasEngnElectric', 0, -1, 0, NULL, NULL, NULL),
(1686, 'ProdFacGCReciprocGasEngnInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacGCReciprocGasEngnInstrument', 0, -1, 0, NULL, NULL, NULL),
(1687, 'ProdFacGCReciprocGasEngnOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacGCReciprocGasEngnOthers', 0, -1, 0, NULL, NULL, NULL),
(1688, 'ProdFacGCReciprocGasEngnPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacGCReciprocGasEngnPiping', 0, -1, 0, NULL, NULL, NULL),
(1689, 'ProdFacGCReciprocGasEngnSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacGCReciprocGasEngnSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1690, 'ProdFacGasPhCoolFFElectrical', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacGasPhCoolFFElectrical', 0, -1, 0, NULL, NULL, NULL),
(1691, 'ProdFacGasPhCoolFFInstruments', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacGasPhCoolFFInstruments', 0, -1, 0, NULL, NULL, NULL),
(1692, 'ProdFacGasPhCoolFFOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacGasPhCoolFFOthers', 0, -1, 0, NULL, NULL, NULL),
(1693, 'ProdFacGasPhCoolFFPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacGasPhCoolFFPiping', 0, -1, 0, NULL, NULL, NULL),
(1694, 'ProdFacGasPhCoolFFSteelWork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacGasPhCoolFFSteelWork', 0, -1, 0, NULL, NULL, NULL),
(1695, 'ProdFacGasPhCoolSalTempElectrical', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacGasPhCoolSalTempElectrical', 0, -1, 0, NULL, NULL, NULL),
(1696, 'ProdFacGasPhCoolSalTempInstruments', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacGasPhCoolSalTempInstruments', 0, -1, 0, NULL, NULL, NULL),
(1697, 'ProdFacGasPhCoolSalTempOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacGasPhCoolSalTempOthers', 0, -1, 0, NULL, NULL, NULL),
(1698, 'ProdFacGasPhCoolSalTempPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacGasPhCoolSalTempPiping', 0, -1, 0, NULL, NULL, NULL),
(1699, 'ProdFacGasPhCoolSalTempSteelWork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacGasPhCoolSalTempSteelWork', 0, -1, 0, NULL, NULL, NULL),
(1700, 'ProdFacH2SRemovalElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacH2SRemovalElectric', 0, -1, 0, NULL, NULL, NULL),
(1701, 'ProdFacH2SRemovalInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacH2SRemovalInstrument', 0, -1, 0, NULL, NULL, NULL),
(1702, 'ProdFacH2SRemovalOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacH2SRemovalOthers', 0, -1, 0, NULL, NULL, NULL),
(1703, 'ProdFacH2SRemovalPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacH2SRemovalPiping', 0, -1, 0, NULL, NULL, NULL),
(1704, 'ProdFacH2SRemovalSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacH2SRemovalSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1705, 'ProdFacIncinerationElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacIncinerationElectric', 0, -1, 0, NULL, NULL, NULL),
(1706, 'ProdFacIncinerationInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacIncinerationInstrument', 0, -1, 0, NULL, NULL, NULL),
(1707, 'ProdFacIncinerationOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacIncinerationOthers', 0, -1, 0, NULL, NULL, NULL),
(1708, 'ProdFacIncinerationPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacIncinerationPiping', 0, -1, 0, NULL, NULL, NULL),
(1709, 'ProdFacIncinerationSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacIncinerationSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1710, 'ProdFacLPGElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacLPGElectric', 0, -1, 0, NULL, NULL, NULL),
(1711, 'ProdFacLPGInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacLPGInstrument', 0, -1, 0, NULL, NULL, NULL),
(1712, 'ProdFacLPGOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacLPGOthers', 0, -1, 0, NULL, NULL, NULL),
(1713, 'ProdFacLPGPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacLPGPiping', 0, -1, 0, NULL, NULL, NULL),
(1714, 'ProdFacLPGSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacLPGSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1715, 'ProdFacLTSElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacLTSElectric', 0, -1, 0, NULL, NULL, NULL),
(1716, 'ProdFacLTSInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacLTSInstrument', 0, -1, 0, NULL, NULL, NULL),
(1717, 'ProdFacLTSOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacLTSOthers', 0, -1, 0, NULL, NULL, NULL),
(1718, 'ProdFacLTSPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacLTSPiping', 0, -1, 0, NULL, NULL, NULL),
(1719, 'ProdFacLTSSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacLTSSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1720, 'ProdFacLiquidMeterElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacLiquidMeterElectric', 0, -1, 0, NULL, NULL, NULL),
(1721, 'ProdFacLiquidMeterInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacLiquidMeterInstrument', 0, -1, 0, NULL, NULL, NULL),
(1722, 'ProdFacLiquidMeterOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacLiquidMeterOthers', 0, -1, 0, NULL, NULL, NULL),
(1723, 'ProdFacLiquidMeterPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacLiquidMeterPiping', 0, -1, 0, NULL, NULL, NULL),
(1724, 'ProdFacLiquidMeterSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacLiquidMeterSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1725, 'ProdFacManifoldElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacManifoldElectric', 0, -1, 0, NULL, NULL, NULL),
(1726, 'ProdFacManifoldInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacManifoldInstrument', 0, -1, 0, NULL, NULL, NULL),
(1727, 'ProdFacManifoldOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacManifoldOthers', 0, -1, 0, NULL, NULL, NULL),
(1728, 'ProdFacManifoldPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacManifoldPiping', 0, -1, 0, NULL, NULL, NULL),
(1729, 'ProdFacManifoldSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacManifoldSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1730, 'ProdFacMercuryRemovalElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacMercuryRemovalElectric', 0, -1, 0, NULL, NULL, NULL),
(1731, 'ProdFacMercuryRemovalInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacMercuryRemovalInstrument', 0, -1, 0, NULL, NULL, NULL),
(1732, 'ProdFacMercuryRemovalOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacMercuryRemovalOthers', 0, -1, 0, NULL, NULL, NULL),
(1733, 'ProdFacMercuryRemovalPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacMercuryRemovalPiping', 0, -1, 0, NULL, NULL, NULL),
(1734, 'ProdFacMercuryRemovalSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacMercuryRemovalSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1735, 'ProdFacMetFacElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacMetFacElectric', 0, -1, 0, NULL, NULL, NULL),
(1736, 'ProdFacMetFacInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacMetFacInstrument', 0, -1, 0, NULL, NULL, NULL),
(1737, 'ProdFacMetFacOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacMetFacOthers', 0, -1, 0, NULL, NULL, NULL),
(1738, 'ProdFacMetFacPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacMetFacPiping', 0, -1, 0, NULL, NULL, NULL),
(1739, 'ProdFacMetFacSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacMetFacSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1740, 'ProdFacMeteringElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacMeteringElectric', 0, -1, 0, NULL, NULL, NULL),
(1741, 'ProdFacMeteringInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacMeteringInstrument', 0, -1, 0, NULL, NULL, NULL),
(1742, 'ProdFacMeteringOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacMeteringOthers', 0, -1, 0, NULL, NULL, NULL),
(1743, 'ProdFacMeteringPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacMeteringPiping', 0, -1, 0, NULL, NULL, NULL),
(1744, 'ProdFacMeteringSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacMeteringSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1745, 'ProdFacNGLElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacNGLElectric', 0, -1, 0, NULL, NULL, NULL),
(1746, 'ProdFacNGLInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacNGLInstrument', 0, -1, 0, NULL, NULL, NULL),
(1747, 'ProdFacNGLOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacNGLOthers', 0, -1, 0, NULL, NULL, NULL),
(1748, 'ProdFacNGLPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacNGLPiping', 0, -1, 0, NULL, NULL, NULL),
(1749, 'ProdFacNGLSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacNGLSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1750, 'ProdFacOilPhCoolFFElectrical', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacOilPhCoolFFElectrical', 0, -1, 0, NULL, NULL, NULL),
(1751, 'ProdFacOilPhCoolFFInstruments', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacOilPhCoolFFInstruments', 0, -1, 0, NULL, NULL, NULL),
(1752, 'ProdFacOilPhCoolFFOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacOilPhCoolFFOthers', 0, -1, 0, NULL, NULL, NULL),
(1753, 'ProdFacOilPhCoolFFPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacOilPhCoolFFPiping', 0, -1, 0, NULL, NULL, NULL),
(1754, 'ProdFacOilPhCoolFFSteelWork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacOilPhCoolFFSteelWork', 0, -1, 0, NULL, NULL, NULL),
(1755, 'ProdFacOilPhCoolPheElectrical', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacOilPhCoolPheElectrical', 0, -1, 0, NULL, NULL, NULL),
(1756, 'ProdFacOilPhCoolPheInstruments', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacOilPhCoolPheInstruments', 0, -1, 0, NULL, NULL, NULL),
(1757, 'ProdFacOilPhCoolPheOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacOilPhCoolPheOthers', 0, -1, 0, NULL, NULL, NULL),
(1758, 'ProdFacOilPhCoolPhePiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacOilPhCoolPhePiping', 0, -1, 0, NULL, NULL, NULL),
(1759, 'ProdFacOilPhCoolPheSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacOilPhCoolPheSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1760, 'ProdFacOilPhCoolSalTempElectrical', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacOilPhCoolSalTempElectrical', 0, -1, 0, NULL, NULL, NULL),
(1761, 'ProdFacOilPhCoolSalTempInstruments', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacOilPhCoolSalTempInstruments', 0, -1, 0, NULL, NULL, NULL),
(1762, 'ProdFacOilPhCoolSalTempOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacOilPhCoolSalTempOthers', 0, -1, 0, NULL, NULL, NULL),
(1763, 'ProdFacOilPhCoolSalTempPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacOilPhCoolSalTempPiping', 0, -1, 0, NULL, NULL, NULL),
(1764, 'ProdFacOilPhCoolSalTempSteelWork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacOilPhCoolSalTempSteelWork', 0, -1, 0, NULL, NULL, NULL),
(1765, 'ProdFacPowerPackageBatSysElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPowerPackageBatSysElectric', 0, -1, 0, NULL, NULL, NULL),
(1766, 'ProdFacPowerPackageBatSysInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPowerPackageBatSysInstrument', 0, -1, 0, NULL, NULL, NULL),
(1767, 'ProdFacPowerPackageBatSysOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPowerPackageBatSysOthers', 0, -1, 0, NULL, NULL, NULL),
(1768, 'ProdFacPowerPackageBatSysPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPowerPackageBatSysPiping', 0, -1, 0, NULL, NULL, NULL),
(1769, 'ProdFacPowerPackageBatSysSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPowerPackageBatSysSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1770, 'ProdFacPowerPackageDistElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPowerPackageDistElectric', 0, -1, 0, NULL, NULL, NULL),
(1771, 'ProdFacPowerPackageDistInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPowerPackageDistInstrument', 0, -1, 0, NULL, NULL, NULL),
(1772, 'ProdFacPowerPackageDistOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPowerPackageDistOthers', 0, -1, 0, NULL, NULL, NULL),
(1773, 'ProdFacPowerPackageDistPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPowerPackageDistPiping', 0, -1, 0, NULL, NULL, NULL),
(1774, 'ProdFacPowerPackageDistSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPowerPackageDistSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1775, 'ProdFacPowerPackageEmergElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPowerPackageEmergElectric', 0, -1, 0, NULL, NULL, NULL),
(1776, 'ProdFacPowerPackageEmergInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPowerPackageEmergInstrument', 0, -1, 0, NULL, NULL, NULL),
(1777, 'ProdFacPowerPackageEmergOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPowerPackageEmergOthers', 0, -1, 0, NULL, NULL, NULL),
(1778, 'ProdFacPowerPackageEmergPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPowerPackageEmergPiping', 0, -1, 0, NULL, NULL, NULL),
(1779, 'ProdFacPowerPackageEmergSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPowerPackageEmergSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1780, 'ProdFacPowerPackageGenElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPowerPackageGenElectric', 0, -1, 0, NULL, NULL, NULL),
(1781, 'ProdFacPowerPackageGenInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPowerPackageGenInstrument', 0, -1, 0, NULL, NULL, NULL),
(1782, 'ProdFacPowerPackageGenOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPowerPackageGenOthers', 0, -1, 0, NULL, NULL, NULL),
(1783, 'ProdFacPowerPackageGenPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPowerPackageGenPiping', 0, -1, 0, NULL, NULL, NULL),
(1784, 'ProdFacPowerPackageGenSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPowerPackageGenSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1785, 'ProdFacPowerPackageUPSElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPowerPackageUPSElectric', 0, -1, 0, NULL, NULL, NULL),
(1786, 'ProdFacPowerPackageUPSInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPowerPackageUPSInstrument', 0, -1, 0, NULL, NULL, NULL),
(1787, 'ProdFacPowerPackageUPSOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPowerPackageUPSOthers', 0, -1, 0, NULL, NULL, NULL),
(1788, 'ProdFacPowerPackageUPSPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPowerPackageUPSPiping', 0, -1, 0, NULL, NULL, NULL),
(1789, 'ProdFacPowerPackageUPSSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPowerPackageUPSSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1790, 'ProdFacPressuriseElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPressuriseElectric', 0, -1, 0, NULL, NULL, NULL),
(1791, 'ProdFacPressuriseInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPressuriseInstrument', 0, -1, 0, NULL, NULL, NULL),
(1792, 'ProdFacPressuriseOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPressuriseOthers', 0, -1, 0, NULL, NULL, NULL),
(1793, 'ProdFacPressurisePiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPressurisePiping', 0, -1, 0, NULL, NULL, NULL),
(1794, 'ProdFacPressuriseSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPressuriseSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1795, 'ProdFacProdWaterSysElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacProdWaterSysElectric', 0, -1, 0, NULL, NULL, NULL),
(1796, 'ProdFacProdWaterSysInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacProdWaterSysInstrument', 0, -1, 0, NULL, NULL, NULL),
(1797, 'ProdFacProdWaterSysOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacProdWaterSysOthers', 0, -1, 0, NULL, NULL, NULL),
(1798, 'ProdFacProdWaterSysPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacProdWaterSysPiping', 0, -1, 0, NULL, NULL, NULL),
(1799, 'ProdFacProdWaterSysSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacProdWaterSysSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1800, 'ProdFacPumpGasolElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPumpGasolElectric', 0, -1, 0, NULL, NULL, NULL),
(1801, 'ProdFacPumpGasolInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPumpGasolInstrument', 0, -1, 0, NULL, NULL, NULL),
(1802, 'ProdFacPumpGasolOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPumpGasolOthers', 0, -1, 0, NULL, NULL, NULL),
(1803, 'ProdFacPumpGasolPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPumpGasolPiping', 0, -1, 0, NULL, NULL, NULL),
(1804, 'ProdFacPumpGasolSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPumpGasolSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1805, 'ProdFacPumpLPGElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPumpLPGElectric', 0, -1, 0, NULL, NULL, NULL),
(1806, 'ProdFacPumpLPGInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPumpLPGInstrument', 0, -1, 0, NULL, NULL, NULL),
(1807, 'ProdFacPumpLPGOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPumpLPGOthers', 0, -1, 0, NULL, NULL, NULL),
(1808, 'ProdFacPumpLPGPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPumpLPGPiping', 0, -1, 0, NULL, NULL, NULL),
(1809, 'ProdFacPumpLPGSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPumpLPGSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1810, 'ProdFacPumpNGLElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPumpNGLElectric', 0, -1, 0, NULL, NULL, NULL),
(1811, 'ProdFacPumpNGLInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPumpNGLInstrument', 0, -1, 0, NULL, NULL, NULL),
(1812, 'ProdFacPumpNGLOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPumpNGLOthers', 0, -1, 0, NULL, NULL, NULL),
(1813, 'ProdFacPumpNGLPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPumpNGLPiping', 0, -1, 0, NULL, NULL, NULL),
(1814, 'ProdFacPumpNGLSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPumpNGLSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1815, 'ProdFacPumpOCElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPumpOCElectric', 0, -1, 0, NULL, NULL, NULL),
(1816, 'ProdFacPumpOCInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPumpOCInstrument', 0, -1, 0, NULL, NULL, NULL),
(1817, 'ProdFacPumpOCOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPumpOCOthers', 0, -1, 0, NULL, NULL, NULL),
(1818, 'ProdFacPumpOCPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPumpOCPiping', 0, -1, 0, NULL, NULL, NULL),
(1819, 'ProdFacPumpOilCondSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPumpOilCondSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1820, 'ProdFacPwrWstElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPwrWstElectric', 0, -1, 0, NULL, NULL, NULL),
(1821, 'ProdFacPwrWstInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPwrWstInstrument', 0, -1, 0, NULL, NULL, NULL),
(1822, 'ProdFacPwrWstOTSGPlantElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPwrWstOTSGPlantElectric', 0, -1, 0, NULL, NULL, NULL),
(1823, 'ProdFacPwrWstOTSGPlantInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPwrWstOTSGPlantInstrument', 0, -1, 0, NULL, NULL, NULL),
(1824, 'ProdFacPwrWstOTSGPlantOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPwrWstOTSGPlantOthers', 0, -1, 0, NULL, NULL, NULL),
(1825, 'ProdFacPwrWstOTSGPlantPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPwrWstOTSGPlantPiping', 0, -1, 0, NULL, NULL, NULL),
(1826, 'ProdFacPwrWstOTSGPlantSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPwrWstOTSGPlantSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1827, 'ProdFacPwrWstOTSGUnitOthersElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPwrWstOTSGUnitOthersElectric', 0, -1, 0, NULL, NULL, NULL),
(1828, 'ProdFacPwrWstOTSGUnitOthersInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPwrWstOTSGUnitOthersInstrument', 0, -1, 0, NULL, NULL, NULL),
(1829, 'ProdFacPwrWstOTSGUnitOthersOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPwrWstOTSGUnitOthersOthers', 0, -1, 0, NULL, NULL, NULL),
(1830, 'ProdFacPwrWstOTSGUnitOthersPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPwrWstOTSGUnitOthersPiping', 0, -1, 0, NULL, NULL, NULL),
(1831, 'ProdFacPwrWstOTSGUnitOthersSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPwrWstOTSGUnitOthersSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1832, 'ProdFacPwrWstOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPwrWstOthers', 0, -1, 0, NULL, NULL, NULL),
(1833, 'ProdFacPwrWstPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPwrWstPiping', 0, -1, 0, NULL, NULL, NULL),
(1834, 'ProdFacPwrWstSteamTurbElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPwrWstSteamTurbElectric', 0, -1, 0, NULL, NULL, NULL),
(1835, 'ProdFacPwrWstSteamTurbInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPwrWstSteamTurbInstrument', 0, -1, 0, NULL, NULL, NULL),
(1836, 'ProdFacPwrWstSteamTurbOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPwrWstSteamTurbOthers', 0, -1, 0, NULL, NULL, NULL),
(1837, 'ProdFacPwrWstSteamTurbPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPwrWstSteamTurbPiping', 0, -1, 0, NULL, NULL, NULL),
(1838, 'ProdFacPwrWstSteamTurbSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPwrWstSteamTurbSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1839, 'ProdFacPwrWstSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacPwrWstSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1840, 'ProdFacRoadLoadingElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacRoadLoadingElectric', 0, -1, 0, NULL, NULL, NULL),
(1841, 'ProdFacRoadLoadingInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacRoadLoadingInstrument', 0, -1, 0, NULL, NULL, NULL),
(1842, 'ProdFacRoadLoadingOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacRoadLoadingOthers', 0, -1, 0, NULL, NULL, NULL),
(1843, 'ProdFacRoadLoadingPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacRoadLoadingPiping', 0, -1, 0, NULL, NULL, NULL),
(1844, 'ProdFacRoadLoadingSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacRoadLoadingSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1845, 'ProdFacSepElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacSepElectric', 0, -1, 0, NULL, NULL, NULL),
(1846, 'ProdFacSepInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacSepInstrument', 0, -1, 0, NULL, NULL, NULL),
(1847, 'ProdFacSepOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacSepOthers', 0, -1, 0, NULL, NULL, NULL),
(1848, 'ProdFacSepPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacSepPiping', 0, -1, 0, NULL, NULL, NULL),
(1849, 'ProdFacSepSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacSepSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1850, 'ProdFacSolidificationElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacSolidificationElectric', 0, -1, 0, NULL, NULL, NULL),
(1851, 'ProdFacSolidificationInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacSolidificationInstrument', 0, -1, 0, NULL, NULL, NULL),
(1852, 'ProdFacSolidificationOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacSolidificationOthers', 0, -1, 0, NULL, NULL, NULL),
(1853, 'ProdFacSolidificationPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacSolidificationPiping', 0, -1, 0, NULL, NULL, NULL),
(1854, 'ProdFacSolidificationSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacSolidificationSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1855, 'ProdFacSulphurRemovalElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacSulphurRemovalElectric', 0, -1, 0, NULL, NULL, NULL),
(1856, 'ProdFacSulphurRemovalInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacSulphurRemovalInstrument', 0, -1, 0, NULL, NULL, NULL),
(1857, 'ProdFacSulphurRemovalOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacSulphurRemovalOthers', 0, -1, 0, NULL, NULL, NULL),
(1858, 'ProdFacSulphurRemovalPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacSulphurRemovalPiping', 0, -1, 0, NULL, NULL, NULL),
(1859, 'ProdFacSulphurRemovalSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacSulphurRemovalSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1860, 'ProdFacSulphurStoreElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacSulphurStoreElectric', 0, -1, 0, NULL, NULL, NULL),
(1861, 'ProdFacSulphurStoreInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacSulphurStoreInstrument', 0, -1, 0, NULL, NULL, NULL),
(1862, 'ProdFacSulphurStoreOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacSulphurStoreOthers', 0, -1, 0, NULL, NULL, NULL),
(1863, 'ProdFacSulphurStorePiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacSulphurStorePiping', 0, -1, 0, NULL, NULL, NULL),
(1864, 'ProdFacSulphurStoreSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacSulphurStoreSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1865, 'ProdFacTailUnitElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacTailUnitElectric', 0, -1, 0, NULL, NULL, NULL),
(1866, 'ProdFacTailUnitInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacTailUnitInstrument', 0, -1, 0, NULL, NULL, NULL),
(1867, 'ProdFacTailUnitOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacTailUnitOthers', 0, -1, 0, NULL, NULL, NULL),
(1868, 'ProdFacTailUnitPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacTailUnitPiping', 0, -1, 0, NULL, NULL, NULL),
(1869, 'ProdFacTailUnitSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacTailUnitSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1870, 'ProdFacUtiAirElectrical', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiAirElectrical', 0, -1, 0, NULL, NULL, NULL),
(1871, 'ProdFacUtiAirInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiAirInstrument', 0, -1, 0, NULL, NULL, NULL),
(1872, 'ProdFacUtiAirOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiAirOthers', 0, -1, 0, NULL, NULL, NULL),
(1873, 'ProdFacUtiAirPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiAirPiping', 0, -1, 0, NULL, NULL, NULL),
(1874, 'ProdFacUtiAirSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiAirSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1875, 'ProdFacUtiChemicalsElectrical', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiChemicalsElectrical', 0, -1, 0, NULL, NULL, NULL),
(1876, 'ProdFacUtiChemicalsInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiChemicalsInstrument', 0, -1, 0, NULL, NULL, NULL),
(1877, 'ProdFacUtiChemicalsOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiChemicalsOthers', 0, -1, 0, NULL, NULL, NULL),
(1878, 'ProdFacUtiChemicalsPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiChemicalsPiping', 0, -1, 0, NULL, NULL, NULL),
(1879, 'ProdFacUtiChemicalsSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiChemicalsSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1880, 'ProdFacUtiClosedDrainElectrical', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiClosedDrainElectrical', 0, -1, 0, NULL, NULL, NULL),
(1881, 'ProdFacUtiClosedDrainInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiClosedDrainInstrument', 0, -1, 0, NULL, NULL, NULL),
(1882, 'ProdFacUtiClosedDrainOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiClosedDrainOthers', 0, -1, 0, NULL, NULL, NULL),
(1883, 'ProdFacUtiClosedDrainPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiClosedDrainPiping', 0, -1, 0, NULL, NULL, NULL),
(1884, 'ProdFacUtiClosedDrainSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiClosedDrainSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1885, 'ProdFacUtiCoolingMedElectrical', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiCoolingMedElectrical', 0, -1, 0, NULL, NULL, NULL),
(1886, 'ProdFacUtiCoolingMedInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiCoolingMedInstrument', 0, -1, 0, NULL, NULL, NULL),
(1887, 'ProdFacUtiCoolingMedOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiCoolingMedOthers', 0, -1, 0, NULL, NULL, NULL),
(1888, 'ProdFacUtiCoolingMedPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiCoolingMedPiping', 0, -1, 0, NULL, NULL, NULL),
(1889, 'ProdFacUtiCoolingMedSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiCoolingMedSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1890, 'ProdFacUtiDieselElectrical', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiDieselElectrical', 0, -1, 0, NULL, NULL, NULL),
(1891, 'ProdFacUtiDieselInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiDieselInstrument', 0, -1, 0, NULL, NULL, NULL),
(1892, 'ProdFacUtiDieselOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiDieselOthers', 0, -1, 0, NULL, NULL, NULL),
(1893, 'ProdFacUtiDieselPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiDieselPiping', 0, -1, 0, NULL, NULL, NULL),
(1894, 'ProdFacUtiDieselSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiDieselSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1895, 'ProdFacUtiFireFightingElectrical', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiFireFightingElectrical', 0, -1, 0, NULL, NULL, NULL),
(1896, 'ProdFacUtiFireFightingInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiFireFightingInstrument', 0, -1, 0, NULL, NULL, NULL),
(1897, 'ProdFacUtiFireFightingOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiFireFightingOthers', 0, -1, 0, NULL, NULL, NULL),
(1898, 'ProdFacUtiFireFightingPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiFireFightingPiping', 0, -1, 0, NULL, NULL, NULL),
(1899, 'ProdFacUtiFireFightingSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiFireFightingSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1900, 'ProdFacUtiFlareVentElectrical', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiFlareVentElectrical', 0, -1, 0, NULL, NULL, NULL),
(1901, 'ProdFacUtiFlareVentInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiFlareVentInstrument', 0, -1, 0, NULL, NULL, NULL),
(1902, 'ProdFacUtiFlareVentOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiFlareVentOthers', 0, -1, 0, NULL, NULL, NULL),
(1903, 'ProdFacUtiFlareVentPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiFlareVentPiping', 0, -1, 0, NULL, NULL, NULL),
(1904, 'ProdFacUtiFlareVentSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiFlareVentSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1905, 'ProdFacUtiFuelGasElectrical', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiFuelGasElectrical', 0, -1, 0, NULL, NULL, NULL),
(1906, 'ProdFacUtiFuelGasInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiFuelGasInstrument', 0, -1, 0, NULL, NULL, NULL),
(1907, 'ProdFacUtiFuelGasOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiFuelGasOthers', 0, -1, 0, NULL, NULL, NULL),
(1908, 'ProdFacUtiFuelGasPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiFuelGasPiping', 0, -1, 0, NULL, NULL, NULL),
(1909, 'ProdFacUtiFuelGasSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiFuelGasSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1910, 'ProdFacUtiHeatingMedElectrical', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiHeatingMedElectrical', 0, -1, 0, NULL, NULL, NULL),
(1911, 'ProdFacUtiHeatingMedInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiHeatingMedInstrument', 0, -1, 0, NULL, NULL, NULL),
(1912, 'ProdFacUtiHeatingMedOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiHeatingMedOthers', 0, -1, 0, NULL, NULL, NULL),
(1913, 'ProdFacUtiHeatingMedPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiHeatingMedPiping', 0, -1, 0, NULL, NULL, NULL),
(1914, 'ProdFacUtiHeatingMedSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiHeatingMedSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1915, 'ProdFacUtiInertGasElectrical', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiInertGasElectrical', 0, -1, 0, NULL, NULL, NULL),
(1916, 'ProdFacUtiInertGasInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiInertGasInstrument', 0, -1, 0, NULL, NULL, NULL),
(1917, 'ProdFacUtiInertGasOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiInertGasOthers', 0, -1, 0, NULL, NULL, NULL),
(1918, 'ProdFacUtiInertGasPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiInertGasPiping', 0, -1, 0, NULL, NULL, NULL),
(1919, 'ProdFacUtiInertGasSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiInertGasSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1920, 'ProdFacUtiOpenDrainElectrical', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiOpenDrainElectrical', 0, -1, 0, NULL, NULL, NULL),
(1921, 'ProdFacUtiOpenDrainInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiOpenDrainInstrument', 0, -1, 0, NULL, NULL, NULL),
(1922, 'ProdFacUtiOpenDrainOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiOpenDrainOthers', 0, -1, 0, NULL, NULL, NULL),
(1923, 'ProdFacUtiOpenDrainPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiOpenDrainPiping', 0, -1, 0, NULL, NULL, NULL),
(1924, 'ProdFacUtiOpenDrainSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiOpenDrainSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1925, 'ProdFacUtiOtherElectrical', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiOtherElectrical', 0, -1, 0, NULL, NULL, NULL),
(1926, 'ProdFacUtiOtherInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiOtherInstrument', 0, -1, 0, NULL, NULL, NULL),
(1927, 'ProdFacUtiOtherOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiOtherOthers', 0, -1, 0, NULL, NULL, NULL),
(1928, 'ProdFacUtiOtherPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiOtherPiping', 0, -1, 0, NULL, NULL, NULL),
(1929, 'ProdFacUtiOtherSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiOtherSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1930, 'ProdFacUtiSteamElectrical', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiSteamElectrical', 0, -1, 0, NULL, NULL, NULL),
(1931, 'ProdFacUtiSteamInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiSteamInstrument', 0, -1, 0, NULL, NULL, NULL),
(1932, 'ProdFacUtiSteamOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiSteamOthers', 0, -1, 0, NULL, NULL, NULL),
(1933, 'ProdFacUtiSteamPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiSteamPiping', 0, -1, 0, NULL, NULL, NULL),
(1934, 'ProdFacUtiSteamSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiSteamSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1935, 'ProdFacUtiWaterElectrical', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiWaterElectrical', 0, -1, 0, NULL, NULL, NULL),
(1936, 'ProdFacUtiWaterInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiWaterInstrument', 0, -1, 0, NULL, NULL, NULL),
(1937, 'ProdFacUtiWaterOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiWaterOthers', 0, -1, 0, NULL, NULL, NULL),
(1938, 'ProdFacUtiWaterPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiWaterPiping', 0, -1, 0, NULL, NULL, NULL),
(1939, 'ProdFacUtiWaterSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacUtiWaterSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1940, 'ProdFacWasteHeatRecoveryElectrical', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWasteHeatRecoveryElectrical', 0, -1, 0, NULL, NULL, NULL),
(1941, 'ProdFacWasteHeatRecoveryInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWasteHeatRecoveryInstrument', 0, -1, 0, NULL, NULL, NULL),
(1942, 'ProdFacWasteHeatRecoveryOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWasteHeatRecoveryOthers', 0, -1, 0, NULL, NULL, NULL),
(1943, 'ProdFacWasteHeatRecoveryPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWasteHeatRecoveryPiping', 0, -1, 0, NULL, NULL, NULL),
(1944, 'ProdFacWasteHeatRecoverySteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWasteHeatRecoverySteelwork', 0, -1, 0, NULL, NULL, NULL),
(1945, 'ProdFacWaterAirCooledVFDElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWaterAirCooledVFDElectric', 0, -1, 0, NULL, NULL, NULL),
(1946, 'ProdFacWaterAirCooledVFDInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWaterAirCooledVFDInstrument', 0, -1, 0, NULL, NULL, NULL),
(1947, 'ProdFacWaterAirCooledVFDOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWaterAirCooledVFDOthers', 0, -1, 0, NULL, NULL, NULL),
(1948, 'ProdFacWaterAirCooledVFDPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWaterAirCooledVFDPiping', 0, -1, 0, NULL, NULL, NULL),
(1949, 'ProdFacWaterAirCooledVFDSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWaterAirCooledVFDSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1950, 'ProdFacWaterInjSRUFilElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWaterInjSRUFilElectric', 0, -1, 0, NULL, NULL, NULL),
(1951, 'ProdFacWaterInjSRUFilInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWaterInjSRUFilInstrument', 0, -1, 0, NULL, NULL, NULL),
(1952, 'ProdFacWaterInjSRUFilOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWaterInjSRUFilOthers', 0, -1, 0, NULL, NULL, NULL),
(1953, 'ProdFacWaterInjSRUFilPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWaterInjSRUFilPiping', 0, -1, 0, NULL, NULL, NULL),
(1954, 'ProdFacWaterInjSRUFilSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWaterInjSRUFilSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1955, 'ProdFacWaterInjectionDeaeratorElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWaterInjectionDeaeratorElectric', 0, -1, 0, NULL, NULL, NULL),
(1956, 'ProdFacWaterInjectionDeaeratorInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWaterInjectionDeaeratorInstrument', 0, -1, 0, NULL, NULL, NULL),
(1957, 'ProdFacWaterInjectionDeaeratorOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWaterInjectionDeaeratorOthers', 0, -1, 0, NULL, NULL, NULL),
(1958, 'ProdFacWaterInjectionDeaeratorPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWaterInjectionDeaeratorPiping', 0, -1, 0, NULL, NULL, NULL),
(1959, 'ProdFacWaterInjectionDeaeratorSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWaterInjectionDeaeratorSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1960, 'ProdFacWaterInjectionElectricElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWaterInjectionElectricElectric', 0, -1, 0, NULL, NULL, NULL),
(1961, 'ProdFacWaterInjectionElectricInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWaterInjectionElectricInstrument', 0, -1, 0, NULL, NULL, NULL),
(1962, 'ProdFacWaterInjectionElectricOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWaterInjectionElectricOthers', 0, -1, 0, NULL, NULL, NULL),
(1963, 'ProdFacWaterInjectionElectricPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWaterInjectionElectricPiping', 0, -1, 0, NULL, NULL, NULL),
(1964, 'ProdFacWaterInjectionElectricSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWaterInjectionElectricSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1965, 'ProdFacWaterInjectionFineFilterElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWaterInjectionFineFilterElectric', 0, -1, 0, NULL, NULL, NULL),
(1966, 'ProdFacWaterInjectionFineFilterInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWaterInjectionFineFilterInstrument', 0, -1, 0, NULL, NULL, NULL),
(1967, 'ProdFacWaterInjectionFineFilterOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWaterInjectionFineFilterOthers', 0, -1, 0, NULL, NULL, NULL),
(1968, 'ProdFacWaterInjectionFineFilterPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWaterInjectionFineFilterPiping', 0, -1, 0, NULL, NULL, NULL),
(1969, 'ProdFacWaterInjectionFineFilterSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWaterInjectionFineFilterSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1970, 'ProdFacWaterInjectionTurbineElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWaterInjectionTurbineElectric', 0, -1, 0, NULL, NULL, NULL),
(1971, 'ProdFacWaterInjectionTurbineInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWaterInjectionTurbineInstrument', 0, -1, 0, NULL, NULL, NULL),
(1972, 'ProdFacWaterInjectionTurbineOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWaterInjectionTurbineOthers', 0, -1, 0, NULL, NULL, NULL),
(1973, 'ProdFacWaterInjectionTurbinePiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWaterInjectionTurbinePiping', 0, -1, 0, NULL, NULL, NULL),
(1974, 'ProdFacWaterInjectionTurbineSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWaterInjectionTurbineSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1975, 'ProdFacWaterWaterCooledVFDElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWaterWaterCooledVFDElectric', 0, -1, 0, NULL, NULL, NULL),
(1976, 'ProdFacWaterWaterCooledVFDInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWaterWaterCooledVFDInstrument', 0, -1, 0, NULL, NULL, NULL),
(1977, 'ProdFacWaterWaterCooledVFDOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWaterWaterCooledVFDOthers', 0, -1, 0, NULL, NULL, NULL),
(1978, 'ProdFacWaterWaterCooledVFDPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWaterWaterCooledVFDPiping', 0, -1, 0, NULL, NULL, NULL),
(1979, 'ProdFacWaterWaterCooledVFDSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWaterWaterCooledVFDSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1980, 'ProdFacWtrInjMedSRUFilElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWtrInjMedSRUFilElectric', 0, -1, 0, NULL, NULL, NULL),
(1981, 'ProdFacWtrInjMedSRUFilInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWtrInjMedSRUFilInstrument', 0, -1, 0, NULL, NULL, NULL),
(1982, 'ProdFacWtrInjMedSRUFilOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWtrInjMedSRUFilOthers', 0, -1, 0, NULL, NULL, NULL),
(1983, 'ProdFacWtrInjMedSRUFilPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWtrInjMedSRUFilPiping', 0, -1, 0, NULL, NULL, NULL),
(1984, 'ProdFacWtrInjMedSRUFilSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWtrInjMedSRUFilSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1985, 'ProdFacWtrInjWitoutSRUFilElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWtrInjWitoutSRUFilElectric', 0, -1, 0, NULL, NULL, NULL),
(1986, 'ProdFacWtrInjWitoutSRUFilInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWtrInjWitoutSRUFilInstrument', 0, -1, 0, NULL, NULL, NULL),
(1987, 'ProdFacWtrInjWitoutSRUFilOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWtrInjWitoutSRUFilOthers', 0, -1, 0, NULL, NULL, NULL),
(1988, 'ProdFacWtrInjWitoutSRUFilPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWtrInjWitoutSRUFilPiping', 0, -1, 0, NULL, NULL, NULL),
(1989, 'ProdFacWtrInjWitoutSRUFilSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacWtrInjWitoutSRUFilSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1990, 'ProdFacZnOInventoryElectric', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacZnOInventoryElectric', 0, -1, 0, NULL, NULL, NULL),
(1991, 'ProdFacZnOInventoryInstrument', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacZnOInventoryInstrument', 0, -1, 0, NULL, NULL, NULL),
(1992, 'ProdFacZnOInventoryOthers', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacZnOInventoryOthers', 0, -1, 0, NULL, NULL, NULL),
(1993, 'ProdFacZnOInventoryPiping', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacZnOInventoryPiping', 0, -1, 0, NULL, NULL, NULL),
(1994, 'ProdFacZnOInventorySteelwork', 1, 0, 0, NULL, 0, 0, 0, 'ProdFacZnOInventorySteelwork', 0, -1, 0, NULL, NULL, NULL),
(1996, 'ProductionDeck_WHRCost_GreaterEqual8MW', 1, 0, 0, NULL, 0, 0, 0, 'ProductionDeck_WHRCost_GreaterEqual8MW', 0, -1, 0, NULL, NULL, NULL),
(1997, 'ProductionDeck_WHRCost_LessThan8MW', 1, 0, 0, NULL, 0, 0, 0, 'ProductionDeck_WHRCost_LessThan8MW', 0, -1, 0, NULL, NULL, NULL),
(2000, 'ProductionFacilityChemInjectOilProcessing', NULL, 0, 0, 'tblUtilitiesChemicalInjection', 0, 0, 0, 'ProductionFacilityChemInjectOilProcessing', 0, -1, 0, NULL, NULL, NULL),
(2001, 'ProductionFacilityChemInjectOther', NULL, 0, 0, 'tblUtilitiesChemicalInjection', 0, 0, 0, 'ProductionFacilityChemInjectOther', 0, -1, 0, NULL, NULL, NULL),
(2002, 'ProductionFacilityChemInjectWaterInjection', NULL, 0, 0, 'tblUtilitiesChemicalInjection', 0, 0, 0, 'ProductionFacilityChemInjectWaterInjection', 0, -1, 0, NULL, NULL, NULL),
(2003, 'ProductionFacilityChemInjectWellpads', NULL, 0, 0, 'tblUtilitiesChemicalInjection', 0, 0, 0, 'ProductionFacilityChemInjectWellpads', 0, -1, 0, NULL, NULL, NULL),
(2004, 'ProductivityFactor', 1, 0, 0, NULL, 0, 0, 0, 'ProductivityFactor', 0, -1, 0, NULL, NULL, NULL),
(2008, 'Project_WeightRelationDesignAndProjMgmt', NULL, 0, 0, 'tblTXDesignMgmt', 0, 0, 0, 'Project_WeightRelationDesignAndProjMgmt', 0, -1, 0, NULL, NULL, NULL),
(2009, 'Project_Weight_RelationFEED_Detailed_Comp', NULL, 0, 0, 'tblTXDesignMgmtCompact', 0, 0, 0, 'Project_Weight_RelationFEED_Detailed_Comp', 0, -1, 0, NULL, NULL, NULL),
(2025, 'QCoolingSeawaterTemperature', 1, 17000, 8010, NULL, 0, 0, 0, 'QCoolingSeawaterTemperature', 0, -1, 0, NULL, NULL, NULL),
(2032, 'QT_LNG_CtrlSys_CCS', 0, 0, 0, NULL, 0, 0, 0, 'QT_LNG_CtrlSys_CCS', 0, -1, 0, NULL, NULL, NULL),
(2033, 'QT_LNG_CtrlSys_ComType_Cable', 0, 0, 0, NULL, 0, 0, 0, 'QT_LNG_CtrlSys_ComType_Cable', 0, -1, 0, NULL, NULL, NULL),
(2034, 'QT_LNG_CtrlSys_ComType_Satellite', 0, 0, 0, NULL, 0, 0, 0, 'QT_LNG_CtrlSys_ComType_Satellite', 0, -1, 0, NULL, NULL, NULL),
(2036, 'QuartersDecommMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'QuartersDecommMhrs', 0, -1, 0, NULL, NULL, NULL),
(2037, 'QuartersRemovalMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'QuartersRemovalMhrs', 0, -1, 0, NULL, NULL, NULL),
(2038, 'QuickerWeightHUCFactor', 1, 0, 0, NULL, 0, 0, 0, 'QuickerWeightHUCFactor', 0, -1, 0, NULL, NULL, NULL),
(2039, 'ROVUptimeFactor', 1, 0, 0, NULL, 0, 0, 0, 'ROVUptimeFactor', 0, -1, 0, NULL, NULL, NULL),
(2040, 'RadioSystemWt', 1, 13000, 4000, NULL, 0, 0, 0, 'RadioSystemWt', 0, -1, 0, NULL, NULL, NULL),
(2041, 'RailFuelConsumption', 1, 106000, 73000, NULL, 0, 0, 0, 'RailFuelConsumption', 0, -1, 0, NULL, NULL, NULL),
(2042, 'RailTFToRail', 1, 1000, 1010, NULL, 0, 0, 0, 'RailTFToRail', 0, -1, 0, NULL, NULL, NULL),
(2045, 'ReceivingTerminalOperatingTemperature', 1, 17000, 8010, NULL, 0, 0, 0, 'ReceivingTerminalOperatingTemperature', 0, -1, 0, NULL, NULL, NULL),
(2046, 'ReceivingTerminalPressure', 1, 18000, 9060, NULL, 0, 0, 0, 'ReceivingTerminalPressure', 0, -1, 0, NULL, NULL, NULL),
(2053, 'ReferenceHeight', 1, 1000, 1000, NULL, 0, 0, 0, 'ReferenceHeight', 0, -1, 0, NULL, NULL, NULL),
(2054, 'RegDemandInterpTableIndependentVar', NULL, 0, 0, 'TabPRControlCommPowerDemand', 0, 0, 0, 'RegDemandInterpTableIndependentVar', 0, -1, 0, NULL, NULL, NULL),
(2066, 'RemoteControl_Size_te_Item', NULL, 0, 0, 'tblTFMassBLC', 0, 0, 0, 'RemoteControl_Size_te_Item', 0, -1, 0, NULL, NULL, NULL),
(2071, 'RiserSystemCostUnitRateCostVsRisersY', 1, 0, 0, NULL, 0, 0, 0, 'RiserSystemCostUnitRateCostVsRisersY', 0, -1, 0, NULL, NULL, NULL),
(2072, 'RiserSystemCostUnitRateCostVsRisersZ', 1, 0, 0, NULL, 0, 0, 0, 'RiserSystemCostUnitRateCostVsRisersZ', 0, -1, 0, NULL, NULL, NULL),
(2074, 'RoadFuelConsumption', 1, 107000, 74000, NULL, 0, 0, 0, 'RoadFuelConsumption', 0, -1, 0, NULL, NULL, NULL),
(2077, 'RockInstallationMobDemob', 1, 22000, 6030, NULL, 0, 0, 0, 'RockInstallationMobDemob', 0, -1, 0, NULL, NULL, NULL),
(2078, 'RtfOnAirSeparationUnitSize', NULL, 0, 0, 'tblRtfOnAirSeparationUnitSize', 0, 0, 0, 'RtfOnAirSeparationUnitSize', 0, -1, 0, NULL, NULL, NULL),
(2079, 'RtfOnSafety_VarRange', NULL, 0, 0, 'tblRtfOnSafety', 0, 0, 0, 'RtfOnSafety_VarRange', 0, -1, 0, NULL, NULL, NULL),
(2080, 'RtfOnUtilFG_VarRange', NULL, 0, 0, 'tblRtfOnUtilFG', 0, 0, 0, 'RtfOnUtilFG_VarRange', 0, -1, 0, NULL, NULL, NULL),
(2081, 'RtfOnUtilHM_VarLimit', NULL, 0, 0, 'tblRtfOnUtilHM', 0, 0, 0, 'RtfOnUtilHM_VarLimit', 0, -1, 0, NULL, NULL, NULL),
(2115, 'SKIDTYPEP2MWF', NULL, 0, 0, 'tblWIFineFilterWeights', 0, 0, 0, 'SKIDTYPEP2MWF', 0, -1, 0, NULL, NULL, NULL),
(2116, 'SKIDTYPEP2MWVD', NULL, 0, 0, 'tblWIVacuumDeaeratorWeights', 0, 0, 0, 'SKIDTYPEP2MWVD', 0, -1, 0, NULL, NULL, NULL),
(2126, 'SatelliteSystemWt', 1, 13000, 4000, NULL, 0, 0, 0, 'SatelliteSystemWt', 0, -1, 0, NULL, NULL, NULL),
(2135, 'ScrubberDesignFactorK', 1, 1000, 1040, NULL, 0, 0, 0, 'ScrubberDesignFactorK', 0, -1, 0, NULL, NULL, NULL),
(2153, 'ShoreApproachBeachVesselDurationsFlatDecreasingDiameter', NULL, 0, 0, 'tblShoreApproachBeachVesselDuration', 0, 0, 0, 'ShoreApproachBeachVesselDurationsFlatDecreasingDiameter', 0, -1, 0, NULL, NULL, NULL),
(2154, 'ShoreApproachCliffVesselDurationsVTradeOffTallInverse', NULL, 0, 0, 'tblShoreApproachCliffVesselDuration', 0, 0, 0, 'ShoreApproachCliffVesselDurationsVTradeOffTallInverse', 0, -1, 0, NULL, NULL, NULL),
(2155, 'ShoreApproachFjordVesselDurationsFshapedInverse', NULL, 0, 0, 'tblShoreApproachFjordVesselDuration', 0, 0, 0, 'ShoreApproachFjordVesselDurationsFshapedInverse', 0, -1, 0, NULL, NULL, NULL),
(2160, 'ShuttleTankerMaxDistance', 1, 1000, 1010, NULL, 0, 0, 0, 'ShuttleTankerMaxDistance', 0, -1, 0, NULL, NULL, NULL),
(2163, 'Skid_UCL_CoolC_UCooling', NULL, 0, 0, 'tblUtilitiesCoolingMedium', 0, 0, 0, 'Skid_UCL_CoolC_UCooling', 0, -1, 0, NULL, NULL, NULL),
(2164, 'Skid_UFS_FlareS_UFlareR', NULL, 0, 0, 'tblUtilitiesFlareSystem', 0, 0, 0, 'Skid_UFS_FlareS_UFlareR', 0, -1, 0, NULL, NULL, NULL),
(2165, 'Skid_UHM_HeatS_GasH', NULL, 0, 0, 'tblUtilitiesHeatingMedium', 0, 0, 0, 'Skid_UHM_HeatS_GasH', 0, -1, 0, NULL, NULL, NULL),
(2166, 'Skid_UPW_HydC_UdropIn', NULL, 0, 0, 'tblUtilitiesProducedWater', 0, 0, 0, 'Skid_UPW_HydC_UdropIn', 0, -1, 0, NULL, NULL, NULL),
(2167, 'Skid_USL_SeaS_ESeaR', NULL, 0, 0, 'tblUtilitiesSeaWaterLiftSystem', 0, 0, 0, 'Skid_USL_SeaS_ESeaR', 0, -1, 0, NULL, NULL, NULL),
(2168, 'SparIntegratedAtShore', 1, 0, 0, NULL, 0, 0, 0, 'SparIntegratedAtShore', 0, -1, 0, NULL, NULL, NULL),
(2169, 'SparIntegratedInShore', 1, 0, 0, NULL, 0, 0, 0, 'SparIntegratedInShore', 0, -1, 0, NULL, NULL, NULL),
(2170, 'SparIntegratedOffshore', 1, 0, 0, NULL, 0, 0, 0, 'SparIntegratedOffshore', 0, -1, 0, NULL, NULL, NULL),
(2171, 'SparSeparateAtShore', 1, 0, 0, NULL, 0, 0, 0, 'SparSeparateAtShore', 0, -1, 0, NULL, NULL, NULL),
(2172, 'SparSeparateInShore', 1, 0, 0, NULL, 0, 0, 0, 'SparSeparateInShore', 0, -1, 0, NULL, NULL, NULL),
(2173, 'SparSeparateOffshore', 1, 0, 0, NULL, 0, 0, 0, 'SparSeparateOffshore', 0, -1, 0, NULL, NULL, NULL),
(2174, 'SpeedOfCraneRetrievalFromSeabedEmpty', 1, 44000, 26010, NULL, 0, 0, 0, 'SpeedOfCraneRetrievalFromSeabedEmpty', 0, -1, 0, NULL, NULL, NULL),
(2175, 'SpeedOfCraneRetrievalFromSeabedLoaded', 1, 44000, 26010, NULL, 0, 0, 0, 'SpeedOfCraneRetrievalFromSeabedLoaded', 0, -1, 0, NULL, NULL, NULL),
(2176, 'SpeedOfLoweringSpoolPieceToSeabed', 1, 44000, 26010, NULL, 0, 0, 0, 'SpeedOfLoweringSpoolPieceToSeabed', 0, -1, 0, NULL, NULL, NULL),
(2177, 'SpeedOfLoweringSubseaItemOntoSeabed', 1, 44000, 26010, NULL, 0, 0, 0, 'SpeedOfLoweringSubseaItemOntoSeabed', 0, -1, 0, NULL, NULL, NULL),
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
(2236, 'SteelConstruction_TerrainFactorArcticTundra', NULL, 0, 0, 'SteelConstruction_TerrainFactorArcticTundra', 0, 0, 0, 'SteelConstruction_TerrainFactorArcticTundra', 0, -1, 0, NULL, NULL, NULL),
(2237, 'SteelConstruction_TerrainFactorDesert', NULL, 0, 0, 'SteelConstruction_TerrainFactorDesert', 0, 0, 0, 'SteelConstruction_TerrainFactorDesert', 0, -1, 0, NULL, NULL, NULL),
(2238, 'SteelConstruction_TerrainFactorGrassland', NULL, 0, 0, 'SteelConstruction_TerrainFactorGrassland', 0, 0, 0, 'SteelConstruction_TerrainFactorGrassland', 0, -1, 0, NULL, NULL, NULL),
(2239, 'SteelConstruction_TerrainFactorJungle', NULL, 0, 0, 'SteelConstruction_TerrainFactorJungle', 0, 0, 0, 'SteelConstruction_TerrainFactorJungle', 0, -1, 0, NULL, NULL, NULL),
(2240, 'SteelConstruction_TerrainFactorMountains', NULL, 0, 0, 'SteelConstruction_TerrainFactorMountains', 0, 0, 0, 'SteelConstruction_TerrainFactorMountains', 0, -1, 0, NULL, NULL, NULL),
(2241, 'SteelConstruction_TerrainFactorSwamp', NULL, 0, 0, 'SteelConstruction_TerrainFactorSwamp', 0, 0, 0, 'SteelConstruction_TerrainFactorSwamp', 0, -1, 0, NULL, NULL, NULL),
(2242, 'SteelConstruction_TerrainFactorUrban', NULL, 0, 0, 'SteelConstruction_TerrainFactorUrban', 0, 0, 0, 'SteelConstruction_TerrainFactorUrban', 0, -1, 0, NULL, NULL, NULL),
(2246, 'StingerUlsBendingMoment', 1, 1000, 1010, NULL, 0, 0, 0, 'StingerUlsBendingMoment', 0, -1, 0, NULL, NULL, NULL),
(2254, 'SubseaWellHippsDiverlessInspectionMaintenanceTime', 1, 22000, 6020, NULL, 0, 0, 0, 'SubseaWellHippsDiverlessInspectionMaintenanceTime', 0, -1, 0, NULL, NULL, NULL),
(2255, 'SubseaWellHippsInspectionMaintenanceTime', 1, 22000, 6020, NULL, 0, 0, 0, 'SubseaWellHippsInspectionMaintenanceTime', 0, -1, 0, NULL, NULL, NULL),
(2262, 'TBlastWall', NULL, 0, 0, 'tblTXABHazVolBlastWall', 0, 0, 0, 'TBlastWall', 0, -1, 0, NULL, NULL, NULL),
(2263, 'TConComms', NULL, 0, 0, 'tblTXABHazVolConComms', 0, 0, 0, 'TConComms', 0, -1, 0, NULL, NULL, NULL),
(2264, 'TDDrillingLateralWellFixedCost', 1, 22000, 6030, NULL, 0, 0, 0, 'TDDrillingLateralWellFixedCost', 0, -1, 0, NULL, NULL, NULL),
(2266, 'TDrilling', NULL, 0, 0, 'tblTXABHazVolDrilling', 0, 0, 0, 'TDrilling', 0, -1, 0, NULL, NULL, NULL),
(2267, 'TEleBldg', NULL, 0, 0, 'tblTXABHazVolElectricalBuildings', 0, 0, 0, 'TEleBldg', 0, -1, 0, NULL, NULL, NULL),
(2268, 'TF', 1, 1000, 1010, NULL, 0, 0, 0, 'TF', 0, -1, 0, NULL, NULL, NULL),
(2269, 'TFacSubs', NULL, 0, 0, 'tblTXABHazVolFacilitiesForSubsea', 0, 0, 0, 'TFacSubs', 0, -1, 0, NULL, NULL, NULL),
(2270, 'TFlare', NULL, 0, 0, 'tblTXABHazVolFlare', 0, 0, 0, 'TFlare', 0, -1, 0, NULL, NULL, NULL),
(2280, 'TGasCompExp', NULL, 0, 0, 'tblTXABHazVolGasCompExp', 0, 0, 0, 'TGasCompExp', 0, -1, 0, NULL, NULL, NULL),
(2281, 'TGasCompGIGL', NULL, 0, 0, 'tblTXABHazVolGasCompGIGL', 0, 0, 0, 'TGasCompGIGL', 0, -1, 0, NULL, NULL, NULL),
(2282, 'TGasProcessing', NULL, 0, 0, 'tblTXABHazVolGasPro', 0, 0, 0, 'TGasProcessing', 0, -1, 0, NULL, NULL, NULL),
(2284, 'TLPIntegratedAtShore', 1, 0, 0, NULL, 0, 0, 0, 'TLPIntegratedAtShore', 0, -1, 0, NULL, NULL, NULL),
(2285, 'TLPIntegratedInShore', 1, 0, 0, NULL, 0, 0, 0, 'TLPIntegratedInShore', 0, -1, 0, NULL, NULL, NULL),
(2286, 'TLPIntegratedOffshore', 1, 0, 0, NULL, 0, 0, 0, 'TLPIntegratedOffshore', 0, -1, 0, NULL, NULL, NULL),
(2287, 'TLPSeparateAtShore', 1, 0, 0, NULL, 0, 0, 0, 'TLPSeparateAtShore', 0, -1, 0, NULL, NULL, NULL),
(2288, 'TLPSeparateInShore', 1, 0, 0, NULL, 0, 0, 0, 'TLPSeparateInShore', 0, -1, 0, NULL, NULL, NULL),
(2289, 'TLPSeparateOffshore', 1, 0, 0, NULL, 0, 0, 0, 'TLPSeparateOffshore', 0, -1, 0, NULL, NULL, NULL),
(2290, 'TMatElec', NULL, 0, 0, 'tblTXABHazVolMatElec', 0, 0, 0, 'TMatElec', 0, -1, 0, NULL, NULL, NULL),
(2291, 'TMatInstr', NULL, 0, 0, 'tblTXABHazVolMatInstr', 0, 0, 0, 'TMatInstr', 0, -1, 0, NULL, NULL, NULL),
(2292, 'TMatPipe', NULL, 0, 0, 'tblTXABHazVolMatPipe', 0, 0, 0, 'TMatPipe', 0, -1, 0, NULL, NULL, NULL),
(2293, 'TMatSteel', NULL, 0, 0, 'tblTXABHazVolMatSteel', 0, 0, 0, 'TMatSteel', 0, -1, 0, NULL, NULL, NULL),
(2295, 'TOilExport', NULL, 0, 0, 'tblTXABHazVolOilExp', 0, 0, 0, 'TOilExport', 0, -1, 0, NULL, NULL, NULL),
(2296, 'TOilProcessing', NULL, 0, 0, 'tblTXABHazVolOilPro', 0, 0, 0, 'TOilProcessing', 0, -1, 0, NULL, NULL, NULL),
(2297, 'TQuarters', NULL, 0, 0, 'tblTXABHazVolQuarters', 0, 0, 0, 'TQuarters', 0, -1, 0, NULL, NULL, NULL),
(2298, 'TTXMat', NULL, 0, 0, 'tblTXABHazVolMatOthers', 0, 0, 0, 'TTXMat', 0, -1, 0, NULL, NULL, NULL),
(2299, 'TTXPower', NULL, 0, 0, 'tblTXABHazVolPower', 0, 0, 0, 'TTXPower', 0, -1, 0, NULL, NULL, NULL),
(2300, 'TUtils', NULL, 0, 0, 'tblTXABHazVolUtils', 0, 0, 0, 'TUtils', 0, -1, 0, NULL, NULL, NULL),
(2301, 'TWaterInj', NULL, 0, 0, 'tblTXABHazVolWaterInj', 0, 0, 0, 'TWaterInj', 0, -1, 0, NULL, NULL, NULL),
(2302, 'TWell', NULL, 0, 0, 'tblTXABHazVolWellhead', 0, 0, 0, 'TWell', 0, -1, 0, NULL, NULL, NULL),
(2305, 'TabPRChemicalInjection_OilStorageChemicalGroup', 1, 0, 0, NULL, 0, 0, 0, 'TabPRChemicalInjection_OilStorageChemicalGroup', 0, -1, 0, NULL, NULL, NULL),
(2306, 'TabPRChemicalInjection_OtherStorageChemicalGroup', 1, 0, 0, NULL, 0, 0, 0, 'TabPRChemicalInjection_OtherStorageChemicalGroup', 0, -1, 0, NULL, NULL, NULL),
(2307, 'TabPRChemicalInjection_WaterStorageChemicalGroup', 1, 0, 0, NULL, 0, 0, 0, 'TabPRChemicalInjection_WaterStorageChemicalGroup', 0, -1, 0, NULL, NULL, NULL),
(2308, 'TabPRChemicalInjection_WellpadsStorageChemicalGroup', 1, 0, 0, NULL, 0, 0, 0, 'TabPRChemicalInjection_WellpadsStorageChemicalGroup', 0, -1, 0, NULL, NULL, NULL),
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
(2344, 'TabPRUtilities_DieselFuelStorage_Firefighting_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_DieselFuelStorage_Firefighting_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2345, 'TabPRUtilities_DieselFuelStorage_PowerGen_te_per_te', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_DieselFuelStorage_PowerGen_te_per_te', 0, -1, 0, NULL, NULL, NULL),
(2346, 'TabPRUtilities_FFAreaM2', 1, 0, 0, NULL, 0, 0, 0, 'TabPRUtilities_FFAreaM2', 0, -1, 0, NULL, NULL, NULL),
(2347, 'TabPRUtilities_FirefightingWt', NULL, 0, 0, 'TabPRSafety', 0, 0, 0, 'TabPRUtilities_FirefightingWt', 0, -1, 0, NULL, NULL, NULL),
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
(2442, 'ThresholdWaterDepthForTrawlerProtection', 1, 1000, 1000, NULL, 0, 0, 0, 'ThresholdWaterDepthForTrawlerProtection', 0, -1, 0, NULL, NULL, NULL),
(2471, 'TruckFuelConsumption', 1, 107000, 74000, NULL, 0, 0, 0, 'TruckFuelConsumption', 0, -1, 0, NULL, NULL, NULL),
(2479, 'UsageFactor_GasPipeline_Offshore', 1, 0, 0, NULL, 0, 0, 0, 'UsageFactor_GasPipeline_Offshore', 0, -1, 0, NULL, NULL, NULL),
(2480, 'UsageFactor_GasPipeline_Onshore', 1, 0, 0, NULL, 0, 0, 0, 'UsageFactor_GasPipeline_Onshore', 0, -1, 0, NULL, NULL, NULL),
(2481, 'UsageFactor_GasPipeline_Riser', 1, 0, 0, NULL, 0, 0, 0, 'UsageFactor_GasPipeline_Riser', 0, -1, 0, NULL, NULL, NULL),
(2489, 'UtilitiesDecommMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'UtilitiesDecommMhrs', 0, -1, 0, NULL, NULL, NULL),
(2490, 'UtilitiesRemovalMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'UtilitiesRemovalMhrs', 0, -1, 0, NULL, NULL, NULL),
(2491, 'VFDWEIGHTTECHAIR', NULL, 0, 0, 'tblTxVfdTechAir', 0, 0, 0, 'VFDWEIGHTTECHAIR', 0, -1, 0, NULL, NULL, NULL),
(2492, 'VFDWEIGHTTECHWATER', NULL, 0, 0, 'tblTxVfdTechWater', 0, 0, 0, 'VFDWEIGHTTECHWATER', 0, -1, 0, NULL, NULL, NULL),
(2493, 'VapourisationExportLNGFootprintConversionRatio', 1, 95000, 63010, NULL, 0, 0, 0, 'VapourisationExportLNGFootprintConversionRatio', 0, -1, 0, NULL, NULL, NULL),
(2496, 'WFO_COMMON_GEN01__Barge___MobDemob__Days_', 1, 22000, 6030, NULL, 0, 0, 0, 'WFO_COMMON_GEN01__Barge___MobDemob__Days_', 0, -1, 0, NULL, NULL, NULL),
(2497, 'WFO_LARGEAHTS__MobDemob_days', 1, 22000, 6030, NULL, 0, 0, 0, 'WFO_LARGEAHTS__MobDemob_days', 0, -1, 0, NULL, NULL, NULL),
(2498, 'WFO_LightCSV__MobDemob_days', 1, 22000, 6030, NULL, 0, 0, 0, 'WFO_LightCSV__MobDemob_days', 0, -1, 0, NULL, NULL, NULL),
(2499, 'WFO_MEDIUMAHTS__MobDemob_days', 1, 22000, 6030, NULL, 0, 0, 0, 'WFO_MEDIUMAHTS__MobDemob_days', 0, -1, 0, NULL, NULL, NULL),
(2500, 'WFO_VESSELDATA_CABLELAYINGVESSEL__MobDemob_days', 1, 22000, 6030, NULL, 0, 0, 0, 'WFO_VESSELDATA_CABLELAYINGVESSEL__MobDemob_days', 0, -1, 0, NULL, NULL, NULL),
(2501, 'WFO_VESSELDATA_HEAVYLIFTVESSEL__MobDemob_days', 1, 22000, 6030, NULL, 0, 0, 0, 'WFO_VESSELDATA_HEAVYLIFTVESSEL__MobDemob_days', 0, -1, 0, NULL, NULL, NULL),
(2502, 'WFO_VESSELDATA_ROCKINSTALL__MobDemob_days', 1, 22000, 6030, NULL, 0, 0, 0, 'WFO_VESSELDATA_ROCKINSTALL__MobDemob_days', 0, -1, 0, NULL, NULL, NULL),
(2503, 'WFO_VESSELDATA_ROCKINSTALL__Rockinstallationprocess_hrsPERKM', 1, 48000, 27010, NULL, 0, 0, 0, 'WFO_VESSELDATA_ROCKINSTALL__Rockinstallationprocess_hrsPERKM', 0, -1, 0, NULL, NULL, NULL),
(2504, 'WFO_VESSELDATA_SURVEYING__Labourproduction_metrePERMAN_day', 1, 44000, 26020, NULL, 0, 0, 0, 'WFO_VESSELDATA_SURVEYING__Labourproduction_metrePERMAN_day', 0, -1, 0, NULL, NULL, NULL),
(2505, 'WFO_VESSELDATA_SURVEYING__MobDemob_days', 1, 22000, 6030, NULL, 0, 0, 0, 'WFO_VESSELDATA_SURVEYING__MobDemob_days', 0, -1, 0, NULL, NULL, NULL),
(2506, 'WFO_VESSELDATA_TRENCH__MobDemob_days', 1, 22000, 6030, NULL, 0, 0, 0, 'WFO_VESSELDATA_TRENCH__MobDemob_days', 0, -1, 0, NULL, NULL, NULL),
(2510, 'WasteHeatRecovery_Onshore_HeatRecCost_GE8MW', 1, 0, 0, NULL, 0, 0, 0, 'WasteHeatRecovery_Onshore_HeatRecCost_GE8MW', 0, -1, 0, NULL, NULL, NULL),
(2511, 'WasteHeatRecovery_Onshore_HeatRecCost_LT8MW', 1, 0, 0, NULL, 0, 0, 0, 'WasteHeatRecovery_Onshore_HeatRecCost_LT8MW', 0, -1, 0, NULL, NULL, NULL),
(2512, 'WaterInjDecommMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'WaterInjDecommMhrs', 0, -1, 0, NULL, NULL, NULL),
(2513, 'WaterInjRemovalMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'WaterInjRemovalMhrs', 0, -1, 0, NULL, NULL, NULL),
(2517, 'WellheadDecommMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'WellheadDecommMhrs', 0, -1, 0, NULL, NULL, NULL),
(2518, 'WellheadRemovalMhrs', 1, 31000, 13020, NULL, 0, 0, 0, 'WellheadRemovalMhrs', 0, -1, 0, NULL, NULL, NULL),
(2521, 'WindFarmOffshore_InstlnVsl_DefaultWthrDwntm_Pcnt', 1, 0, 0, NULL, 0, 0, 0, 'WindFarmOffshore_InstlnVsl_DefaultWthrDwntm_Pcnt', 0, -1, 0, NULL, NULL, NULL),
(2522, 'WinterisationFactorCivilFoundation', 1, 0, 0, NULL, 0, 0, 0, 'WinterisationFactorCivilFoundation', 0, -1, 0, NULL, NULL, NULL),
(2523, 'WinterisationFactorCivilFoundationMaterials', 1, 0, 0, NULL, 0, 0, 0, 'WinterisationFactorCivilFoundationMaterials', 0, -1, 0, NULL, NULL, NULL),
(2524, 'WinterisationFactorElectrical', 1, 0, 0, NULL, 0, 0, 0, 'WinterisationFactorElectrical', 0, -1, 0, NULL, NULL, NULL),
(2525, 'WinterisationFactorInstruments', 1, 0, 0, NULL, 0, 0, 0, 'WinterisationFactorInstruments', 0, -1, 0, NULL, NULL, NULL),
(2526, 'WinterisationFactorOthers', 1, 0, 0, NULL, 0, 0, 0, 'WinterisationFactorOthers', 0, -1, 0, NULL, NULL, NULL),
(2527, 'WinterisationFactorPiping', 1, 0, 0, NULL, 0, 0, 0, 'WinterisationFactorPiping', 0, -1, 0, NULL, NULL, NULL),
(2528, 'WinterisationFactorSteelwork', 1, 0, 0, NULL, 0, 0, 0, 'WinterisationFactorSteelwork', 0, -1, 0, NULL, NULL, NULL),
(2538, '_DoNotUse_TXQuarterAccommCount', NULL, 0, 0, 'tblTXQuarterCabinWeights', 0, 0, 0, '_DoNotUse_TXQuarterAccommCount', 0, -1, 0, NULL, NULL, NULL),
(2543, '_TXQuarter_AccommInGenericSS', 1, 0, 0, NULL, 0, 0, 0, '_TXQuarter_AccommInGenericSS', 0, -1, 0, NULL, NULL, NULL),
(2544, '_TXQuarter_AccommInSS2ndGen', 1, 0, 0, NULL, 0, 0, 0, '_TXQuarter_AccommInSS2ndGen', 0, -1, 0, NULL, NULL, NULL),
(2545, '_TXQuarter_AccommInSS3rdGen', 1, 0, 0, NULL, 0, 0, 0, '_TXQuarter_AccommInSS3rdGen', 0, -1, 0, NULL, NULL, NULL),
(2546, '_TXQuarter_AccommInTanker', 1, 0, 0, NULL, 0, 0, 0, '_TXQuarter_AccommInTanker', 0, -1, 0, NULL, NULL, NULL),
(2547, '_TXQuarter_HelidckWeight_Lrg', 1, 13000, 4010, NULL, 0, 0, 0, '_TXQuarter_HelidckWeight_Lrg', 0, -1, 0, NULL, NULL, NULL),
(2548, '_TXQuarter_HelidckWeight_Med', 1, 13000, 4010, NULL, 0, 0, 0, '_TXQuarter_HelidckWeight_Med', 0, -1, 0, NULL, NULL, NULL),
(2549, '_TXQuarter_HelidckWeight_Med_Flt', 1, 13000, 4010, NULL, 0, 0, 0, '_TXQuarter_HelidckWeight_Med_Flt', 0, -1, 0, NULL, NULL, NULL),
(2550, '_TXQuarter_HelidckWeight_Small', 1, 13000, 4010, NULL, 0, 0, 0, '_TXQuarter_HelidckWeight_Small', 0, -1, 0, NULL, NULL, NULL),
(2551, '_TXQuarter_HelideckThreshold', 1, 0, 0, NULL, 0, 0, 0, '_TXQuarter_HelideckThreshold', 0, -1, 0, NULL, NULL, NULL),
(2552, '_TXQuarter_HelidkWeight_Es', 1, 13000, 4000, NULL, 0, 0, 0, '_TXQuarter_HelidkWeight_Es', 0, -1, 0, NULL, NULL, NULL),
(2553, '_TXQuarter_HelidkWeight_Lgt', 1, 13000, 4000, NULL, 0, 0, 0, '_TXQuarter_HelidkWeight_Lgt', 0, -1, 0, NULL, NULL, NULL),
(2554, '_TXQuarter_MenPerCabinFixed', 1, 0, 0, NULL, 0, 0, 0, '_TXQuarter_MenPerCabinFixed', 0, -1, 0, NULL, NULL, NULL),
(2555, '_TXQuarter_MenPerCabinFloating', 1, 0, 0, NULL, 0, 0, 0, '_TXQuarter_MenPerCabinFloating', 0, -1, 0, NULL, NULL, NULL),
(2556, '_TXQuarter_ShelterWeight_12man', 1, 13000, 4010, NULL, 0, 0, 0, '_TXQuarter_ShelterWeight_12man', 0, -1, 0, NULL, NULL, NULL),
(2557, '_TXQuarter_ShelterWeight_4man', 1, 13000, 4010, NULL, 0, 0, 0, '_TXQuarter_ShelterWeight_4man', 0, -1, 0, NULL, NULL, NULL),
(2558, '_TXQuarter_ShelterWeight_8man', 1, 13000, 4010, NULL, 0, 0, 0, '_TXQuarter_ShelterWeight_8man', 0, -1, 0, NULL, NULL, NULL),
(2559, 'airCooled', 0, 0, 0, NULL, 0, 0, 0, 'airCooled', 0, -1, 0, NULL, NULL, NULL),
(2560, 'cnvFlushingHrToDays', 1, 0, 0, NULL, 0, 0, 0, 'cnvFlushingHrToDays', 0, -1, 0, NULL, NULL, NULL),
(2561, 'defaultTrawlProtectionDepthM', 1, 1000, 1000, NULL, 0, 0, 0, 'defaultTrawlProtectionDepthM', 0, -1, 0, NULL, NULL, NULL),
(2562, 'flushRateBlastWallM3HrLine', 1, 0, 0, NULL, 0, 0, 0, 'flushRateBlastWallM3HrLine', 0, -1, 0, NULL, NULL, NULL),
(2563, 'flushRateCommControlM3HrLine', 1, 0, 0, NULL, 0, 0, 0, 'flushRateCommControlM3HrLine', 0, -1, 0, NULL, NULL, NULL),
(2564, 'flushRateDrillingM3HrLine', 1, 0, 0, NULL, 0, 0, 0, 'flushRateDrillingM3HrLine', 0, -1, 0, NULL, NULL, NULL),
(2565, 'flushRateElectricalBuildingsM3HrLine', 1, 0, 0, NULL, 0, 0, 0, 'flushRateElectricalBuildingsM3HrLine', 0, -1, 0, NULL, NULL, NULL),
(2566, 'flushRateFacilForSubseaM3HrLine', 1, 0, 0, NULL, 0, 0, 0, 'flushRateFacilForSubseaM3HrLine', 0, -1, 0, NULL, NULL, NULL),
(2567, 'flushRateFlareM3HrLine', 1, 0, 0, NULL, 0, 0, 0, 'flushRateFlareM3HrLine', 0, -1, 0, NULL, NULL, NULL),
(2568, 'flushRateGasCompressionInjectionM3HrLine', 1, 0, 0, NULL, 0, 0, 0, 'flushRateGasCompressionInjectionM3HrLine', 0, -1, 0, NULL, NULL, NULL),
(2569, 'flushRateGasCompressionM3HrLine', 1, 0, 0, NULL, 0, 0, 0, 'flushRateGasCompressionM3HrLine', 0, -1, 0, NULL, NULL, NULL),
(2570, 'flushRateGasProcessingM3HrLine', 1, 0, 0, NULL, 0, 0, 0, 'flushRateGasProcessingM3HrLine', 0, -1, 0, NULL, NULL, NULL),
(2571, 'flushRateMatPipingM3HrLine', 1, 0, 0, NULL, 0, 0, 0, 'flushRateMatPipingM3HrLine', 0, -1, 0, NULL, NULL, NULL),
(2572, 'flushRateOilExportM3HrLine', 1, 0, 0, NULL, 0, 0, 0, 'flushRateOilExportM3HrLine', 0, -1, 0, NULL, NULL, NULL),
(2573, 'flushRateOilProcessingM3HrLine', 1, 0, 0, NULL, 0, 0, 0, 'flushRateOilProcessingM3HrLine', 0, -1, 0, NULL, NULL, NULL),
(2574, 'flushRatePowerM3HrLine', 1, 0, 0, NULL, 0, 0, 0, 'flushRatePowerM3HrLine', 0, -1, 0, NULL, NULL, NULL),
(2575, 'flushRateQuartersM3HrLine', 1, 0, 0, NULL, 0, 0, 0, 'flushRateQuartersM3HrLine', 0, -1, 0, NULL, NULL, NULL),
(2576, 'flushRateUtilitiesM3HrLine', 1, 0, 0, NULL, 0, 0, 0, 'flushRateUtilitiesM3HrLine', 0, -1, 0, NULL, NULL, NULL),
(2577, 'flushRateWaterInjectionM3HrLine', 1, 0, 0, NULL, 0, 0, 0, 'flushRateWaterInjectionM3HrLine', 0, -1, 0, NULL, NULL, NULL),
(2578, 'flushRateWellheadM3HrLine', 1, 0, 0, NULL, 0, 0, 0, 'flushRateWellheadM3HrLine', 0, -1, 0, NULL, NULL, NULL),
(2579, 'inertRateBlastWallNm3HrLine', 1, 0, 0, NULL, 0, 0, 0, 'inertRateBlastWallNm3HrLine', 0, -1, 0, NULL, NULL, NULL),
(2580, 'inertRateCommControlNm3HrLine', 1, 0, 0, NULL, 0, 0, 0, 'inertRateCommControlNm3HrLine', 0, -1, 0, NULL, NULL, NULL),
(2581, 'inertRateDrillingNm3HrLine', 1, 0, 0, NULL, 0, 0, 0, 'inertRateDrillingNm3HrLine', 0, -1, 0, NULL, NULL, NULL),
(2582, 'inertRateElectricalBuildingsNm3HrLine', 1, 0, 0, NULL, 0, 0, 0, 'inertRateElectricalBuildingsNm3HrLine', 0, -1, 0, NULL, NULL, NULL),
(2583, 'inertRateFacilForSubseaNm3HrLine', 1, 0, 0, NULL, 0, 0, 0, 'inertRateFacilForSubseaNm3HrLine', 0, -1, 0, NULL, NULL, NULL),
(2584, 'inertRateFlareNm3HrLine', 1, 0, 0, NULL, 0, 0, 0, 'inertRateFlareNm3HrLine', 0, -1, 0, NULL, NULL, NULL),
(2585, 'inertRateGasCompressionInjectionNm3HrLine', 1, 0, 0, NULL, 0, 0, 0, 'inertRateGasCompressionInjectionNm3HrLine', 0, -1, 0, NULL, NULL, NULL),
(2586, 'inertRateGasCompressionNm3HrLine', 1, 0, 0, NULL, 0, 0, 0, 'inertRateGasCompressionNm3HrLine', 0, -1, 0, NULL, NULL, NULL),
(2587, 'inertRateGasProcessingNm3HrLine', 1, 0, 0, NULL, 0, 0, 0, 'inertRateGasProcessingNm3HrLine', 0, -1, 0, NULL, NULL, NULL),
(2588, 'inertRateMatPipingNm3HrLine', 1, 0, 0, NULL, 0, 0, 0, 'inertRateMatPipingNm3HrLine', 0, -1, 0, NULL, NULL, NULL),
(2589, 'inertRateOilExportNm3HrLine', 1, 0, 0, NULL, 0, 0, 0, 'inertRateOilExportNm3HrLine', 0, -1, 0, NULL, NULL, NULL),
(2590, 'inertRateOilProcessingNm3HrLine', 1, 0, 0, NULL, 0, 0, 0, 'inertRateOilProcessingNm3HrLine', 0, -1, 0, NULL, NULL, NULL),
(2591, 'inertRatePowerNm3HrLine', 1, 0, 0, NULL, 0, 0, 0, 'inertRatePowerNm3HrLine', 0, -1, 0, NULL, NULL, NULL),
(2592, 'inertRateQuartersNm3HrLine', 1, 0, 0, NULL, 0, 0, 0, 'inertRateQuartersNm3HrLine', 0, -1, 0, NULL, NULL, NULL),
(2593, 'inertRateUtilitiesNm3HrLine', 1, 0, 0, NULL, 0, 0, 0, 'inertRateUtilitiesNm3HrLine', 0, -1, 0, NULL, NULL, NULL),
(2594, 'inertRateWaterInjectionNm3HrLine', 1, 0, 0, NULL, 0, 0, 0, 'inertRateWaterInjectionNm3HrLine', 0, -1, 0, NULL, NULL, NULL),
(2595, 'inertRateWellheadNm3HrLine', 1, 0, 0, NULL, 0, 0, 0, 'inertRateWellheadNm3HrLine', 0, -1, 0, NULL, NULL, NULL),
(2596, 'layAdditionalPipeSplitDiameter300', 1, 1000, 1070, NULL, 0, 0, 0, 'layAdditionalPipeSplitDiameter300', 0, -1, 0, NULL, NULL, NULL),
(2597, 'layAdditionalPipeSplitDiameter50', 1, 1000, 1070, NULL, 0, 0, 0, 'layAdditionalPipeSplitDiameter50', 0, -1, 0, NULL, NULL, NULL),
(2598, 'layAdditionalStingerPassesDiameter300', 1, 22000, 6020, NULL, 0, 0, 0, 'layAdditionalStingerPassesDiameter300', 0, -1, 0, NULL, NULL, NULL),
(2599, 'layAdditionalStingerPassesDiameter50', 1, 22000, 6020, NULL, 0, 0, 0, 'layAdditionalStingerPassesDiameter50', 0, -1, 0, NULL, NULL, NULL),
(2600, 'layMobDemobTimeShortRangeAnchor', 1, 22000, 6020, NULL, 0, 0, 0, 'layMobDemobTimeShortRangeAnchor', 0, -1, 0, NULL, NULL, NULL),
(2602, 'spoolMobAndDemobTimeUniversal', 1, 22000, 6020, NULL, 0, 0, 0, 'spoolMobAndDemobTimeUniversal', 0, -1, 0, NULL, NULL, NULL),
(2604, 'tblOnVFDTechAir', NULL, 0, 0, 'tblOnVfdTechAir', 0, 0, 0, 'tblOnVFDTechAir', 0, -1, 0, NULL, NULL, NULL),
(2605, 'tblOnVFDTechWater', NULL, 0, 0, 'tblOnVfdTechWater', 0, 0, 0, 'tblOnVFDTechWater', 0, -1, 0, NULL, NULL, NULL),
(2609, 'tblRtfOnMassBLC', NULL, 0, 0, 'tblRtfOnMassBLC', 0, 0, 0, 'tblRtfOnMassBLC', 0, -1, 0, NULL, NULL, NULL),
(2610, 'tblRtfOnMassCCS', NULL, 0, 0, 'tblRtfOnMassCCS', 0, 0, 0, 'tblRtfOnMassCCS', 0, -1, 0, NULL, NULL, NULL),
(2611, 'tblRtfOnMassDCS', NULL, 0, 0, 'tblRtfOnMassDCS', 0, 0, 0, 'tblRtfOnMassDCS', 0, -1, 0, NULL, NULL, NULL),
(2614, 'tblShoreApproachBeachVesselDurationTItem', NULL, 0, 0, 'tblShoreApproachBeachVesselDuration', 0, 0, 0, 'tblShoreApproachBeachVesselDurationTItem', 0, -1, 0, NULL, NULL, NULL),
(2615, 'tblShoreApproachCliffVesselDurationTItem', NULL, 0, 0, 'tblShoreApproachCliffVesselDuration', 0, 0, 0, 'tblShoreApproachCliffVesselDurationTItem', 0, -1, 0, NULL, NULL, NULL),
(2616, 'tblShoreApproachFjordVesselDurationTItem', NULL, 0, 0, 'tblShoreApproachFjordVesselDuration', 0, 0, 0, 'tblShoreApproachFjordVesselDurationTItem', 0, -1, 0, NULL, NULL, NULL),
(2621, 'tblUtilities_to_TabProjSite_when_CoolingMedium', NULL, 0, 0, 'tblUtilitiesCoolingMedium', 0, 0, 0, 'tblUtilities_to_TabProjSite_when_CoolingMedium', 0, -1, 0, NULL, NULL, NULL),
(2622, 'tblUtilities_to_TabProjeSite_when_HeatingMedium', NULL, 0, 0, 'tblUtilitiesHeatingMedium', 0, 0, 0, 'tblUtilities_to_TabProjeSite_when_HeatingMedium', 0, -1, 0, NULL, NULL, NULL),
(2623, 'tblWI_FineFilterWeights', NULL, 0, 0, 'tblWIFineFilterWeights', 0, 0, 0, 'tblWI_FineFilterWeights', 0, -1, 0, NULL, NULL, NULL),
(2624, 'tblWI_VacuumDeaeratorWeights', NULL, 0, 0, 'tblWIVacuumDeaeratorWeights', 0, 0, 0, 'tblWI_VacuumDeaeratorWeights', 0, -1, 0, NULL, NULL, NULL),
(2628, 'InjectionWaterRecycledPercentage', 1, 0, 0, NULL, 0, 0, 0, 'InjectionWaterRecycledPercentage', 0, -1, 0, NULL, NULL, NULL),
(2629, 'WaterInjectionChangePerProductionFluidRatio', 1, 0, 0, NULL, 0, 0, 0, 'WaterInjectionChangePerProductionFluidRatio', 0, -1, 0, NULL, NULL, NULL),
(2630, 'LineDropTemperature', 1, 17000, 8010, NULL, 0, 0, 0, 'LineDropTemperature', 0, -1, 0, NULL, NULL, NULL),
(2632, 'SubseaHippsStructureWeight', 1, 13000, 4010, NULL, 0, 0, 0, 'SubseaHippsStructureWeight', 0, -1, 0, NULL, NULL, NULL),
(2634, 'CostDatabaseLookupTableHippsPressureColumn', 1, 0, 0, NULL, 0, 0, 0, 'CostDatabaseLookupTableHippsPressureColumn', 0, -1, 0, NULL, NULL, NULL),
(2635, 'CostDatabaseLookupTableHippsUnitRateColumn', 1, 0, 0, NULL, 0, 0, 0, 'CostDatabaseLookupTableHippsUnitRateColumn', 0, -1, 0, NULL, NULL, NULL),
(2636, 'SubseaMultiphasePumpEfficiencyTable', NULL, 0, 0, 'TabSSMPPEfficiency', 0, 0, 0, 'SubseaMultiphasePumpEfficiencyTable', 0, -1, 0, NULL, NULL, NULL),
(2637, 'SubseaMultiphasePumpMaximumPowerPerPump', 1, 15000, 7020, NULL, 0, 0, 0, 'SubseaMultiphasePumpMaximumPowerPerPump', 0, -1, 0, NULL, NULL, NULL),
(2638, 'InfrastructureConstructionCampSinglePhase', 0, 0, 0, NULL, 0, 0, 0, 'InfrastructureConstructionCampSinglePhase', 0, -1, 0, NULL, NULL, NULL),
(2639, 'InfrastructureConstructionCampDuration', NULL, 0, 0, 'tblIFConstructionCampSize', 0, 0, 0, 'InfrastructureConstructionCampDuration', 0, -1, 0, NULL, NULL, NULL),
(2640, 'HousingSelected', 0, 0, 0, NULL, 0, 0, 0, 'HousingSelected', 0, -1, 0, NULL, NULL, NULL),
(2641, 'DrillingCurves', NULL, 0, 0, 'tblDrillingCurves', 0, 0, 0, 'DrillingCurves', 0, -1, 0, NULL, NULL, NULL),
(2642, 'DrillingRigDepthLimit', 1, 0, 0, NULL, 0, 0, 0, 'DrillingRigDepthLimit', 0, -1, 0, NULL, NULL, NULL),
(2643, 'PipelineDesignMhsPlet', 1, 27000, 12020, NULL, 0, 0, 0, 'PipelineDesignMhsPlet', 0, -1, 0, NULL, NULL, NULL),
(2644, 'PipelineDesignMhsTermination', 1, 27000, 12020, NULL, 0, 0, 0, 'PipelineDesignMhsTermination', 0, -1, 0, NULL, NULL, NULL),
(2645, 'PipelineDesignMhsEsdv', 1, 27000, 12020, NULL, 0, 0, 0, 'PipelineDesignMhsEsdv', 0, -1, 0, NULL, NULL, NULL),
(15501, 'DataItem15501', 1, 1000, 1000, NULL, 0, 0, 0, 'DataItem15501', 0, -1, 0, NULL, NULL, NULL),
(30009, 'DataItem30009', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30009', 0, -1, 0, NULL, NULL, NULL),
(30101, 'DataItem30101', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30101', 0, -1, 0, NULL, NULL, NULL),
(30111, 'DataItem30111', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30111', 0, -1, 0, NULL, NULL, NULL),
(30137, 'DataItem30137', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30137', 0, -1, 0, NULL, NULL, NULL),
(30327, 'DataItem30327', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30327', 0, -1, 0, NULL, NULL, NULL),
(30367, 'DataItem30367', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30367', 0, -1, 0, NULL, NULL, NULL),
(30407, 'DataItem30407', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30407', 0, -1, 0, NULL, NULL, NULL),
(30447, 'DataItem30447', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30447', 0, -1, 0, NULL, NULL, NULL),
(100001, 'TabTXSecondaryBulksBasebulks.PtfwtpipesAndSpoolsWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.PtfwtpipesAndSpoolsWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100002, 'TabTXSecondaryBulksBasebulks.PtfwtpipesAndSpoolsOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.PtfwtpipesAndSpoolsOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100003, 'TabTXSecondaryBulksBasebulks.PtfwtpipesAndSpoolsPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.PtfwtpipesAndSpoolsPiping', 0, -1, 0, NULL, NULL, NULL),
(100004, 'TabTXSecondaryBulksBasebulks.PtfwtpipesAndSpoolsElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.PtfwtpipesAndSpoolsElectrical', 0, -1, 0, NULL, NULL, NULL),
(100005, 'TabTXSecondaryBulksBasebulks.PtfwtpipesAndSpoolsInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.PtfwtpipesAndSpoolsInstruments', 0, -1, 0, NULL, NULL, NULL),
(100006, 'TabTXSecondaryBulksBasebulks.PtfwtpipesAndSpoolsOther', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.PtfwtpipesAndSpoolsOther', 0, -1, 0, NULL, NULL, NULL),
(100007, 'TabTXSecondaryBulksBasebulks.WellheadWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WellheadWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100008, 'TabTXSecondaryBulksBasebulks.WellheadWtBulkSumHighpressure', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WellheadWtBulkSumHighpressure', 0, -1, 0, NULL, NULL, NULL),
(100009, 'TabTXSecondaryBulksBasebulks.WellheadOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WellheadOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100010, 'TabTXSecondaryBulksBasebulks.WellheadOwfSumHighpressure', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WellheadOwfSumHighpressure', 0, -1, 0, NULL, NULL, NULL),
(100011, 'TabTXSecondaryBulksBasebulks.WellheadPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WellheadPiping', 0, -1, 0, NULL, NULL, NULL),
(100012, 'TabTXSecondaryBulksBasebulks.WellheadPipingHighpressure', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WellheadPipingHighpressure', 0, -1, 0, NULL, NULL, NULL),
(100013, 'TabTXSecondaryBulksBasebulks.WellheadElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WellheadElectrical', 0, -1, 0, NULL, NULL, NULL),
(100014, 'TabTXSecondaryBulksBasebulks.WellheadElectricalHighpressure', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WellheadElectricalHighpressure', 0, -1, 0, NULL, NULL, NULL),
(100015, 'TabTXSecondaryBulksBasebulks.WellheadIecsInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WellheadIecsInstruments', 0, -1, 0, NULL, NULL, NULL),
(100016, 'TabTXSecondaryBulksBasebulks.WellheadIecsInstrumentsHighpressure', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WellheadIecsInstrumentsHighpressure', 0, -1, 0, NULL, NULL, NULL),
(100017, 'TabTXSecondaryBulksBasebulks.WellheadOther', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WellheadOther', 0, -1, 0, NULL, NULL, NULL),
(100018, 'TabTXSecondaryBulksBasebulks.WellheadOtherHighpressure', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WellheadOtherHighpressure', 0, -1, 0, NULL, NULL, NULL),
(100019, 'TabTXSecondaryBulksBasebulks.WellheadManifoldsWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WellheadManifoldsWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100020, 'TabTXSecondaryBulksBasebulks.WellheadManifoldsWtBulkSumHighpressure', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WellheadManifoldsWtBulkSumHighpressure', 0, -1, 0, NULL, NULL, NULL),
(100021, 'TabTXSecondaryBulksBasebulks.WellheadManifoldsOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WellheadManifoldsOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100022, 'TabTXSecondaryBulksBasebulks.WellheadManifoldsOwfSumHighpressure', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WellheadManifoldsOwfSumHighpressure', 0, -1, 0, NULL, NULL, NULL),
(100023, 'TabTXSecondaryBulksBasebulks.WellheadManifoldsPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WellheadManifoldsPiping', 0, -1, 0, NULL, NULL, NULL),
(100024, 'TabTXSecondaryBulksBasebulks.WellheadManifoldsPipingHighpressure', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WellheadManifoldsPipingHighpressure', 0, -1, 0, NULL, NULL, NULL),
(100025, 'TabTXSecondaryBulksBasebulks.WellheadManifoldsElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WellheadManifoldsElectrical', 0, -1, 0, NULL, NULL, NULL),
(100026, 'TabTXSecondaryBulksBasebulks.WellheadManifoldsElectricalHighpressure', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WellheadManifoldsElectricalHighpressure', 0, -1, 0, NULL, NULL, NULL),
(100027, 'TabTXSecondaryBulksBasebulks.WellheadManifoldsInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WellheadManifoldsInstruments', 0, -1, 0, NULL, NULL, NULL),
(100028, 'TabTXSecondaryBulksBasebulks.WellheadManifoldsInstrumentsHighpressure', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WellheadManifoldsInstrumentsHighpressure', 0, -1, 0, NULL, NULL, NULL),
(100029, 'TabTXSecondaryBulksBasebulks.WellheadManifoldsOther', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WellheadManifoldsOther', 0, -1, 0, NULL, NULL, NULL),
(100030, 'TabTXSecondaryBulksBasebulks.WellheadManifoldsOtherHighpressure', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WellheadManifoldsOtherHighpressure', 0, -1, 0, NULL, NULL, NULL),
(100031, 'TabTXSecondaryBulksBasebulks.MmMeterWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.MmMeterWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100032, 'TabTXSecondaryBulksBasebulks.MmMeterOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.MmMeterOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100033, 'TabTXSecondaryBulksBasebulks.MmMeterPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.MmMeterPiping', 0, -1, 0, NULL, NULL, NULL),
(100034, 'TabTXSecondaryBulksBasebulks.MmMeterElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.MmMeterElectrical', 0, -1, 0, NULL, NULL, NULL),
(100035, 'TabTXSecondaryBulksBasebulks.MmMeterInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.MmMeterInstruments', 0, -1, 0, NULL, NULL, NULL),
(100036, 'TabTXSecondaryBulksBasebulks.MmMeterOther', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.MmMeterOther', 0, -1, 0, NULL, NULL, NULL),
(100037, 'TabTXSecondaryBulksBasebulks.MpPigWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.MpPigWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100038, 'TabTXSecondaryBulksBasebulks.MpPigOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.MpPigOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100039, 'TabTXSecondaryBulksBasebulks.MpPigPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.MpPigPiping', 0, -1, 0, NULL, NULL, NULL),
(100040, 'TabTXSecondaryBulksBasebulks.MpPigElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.MpPigElectrical', 0, -1, 0, NULL, NULL, NULL),
(100041, 'TabTXSecondaryBulksBasebulks.MpPigInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.MpPigInstruments', 0, -1, 0, NULL, NULL, NULL),
(100042, 'TabTXSecondaryBulksBasebulks.MpPigOther', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.MpPigOther', 0, -1, 0, NULL, NULL, NULL),
(100043, 'TabTXSecondaryBulksBasebulks.OpseparationWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OpseparationWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100044, 'TabTXSecondaryBulksBasebulks.OpseparationOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OpseparationOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100045, 'TabTXSecondaryBulksBasebulks.OpseparationPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OpseparationPiping', 0, -1, 0, NULL, NULL, NULL),
(100046, 'TabTXSecondaryBulksBasebulks.OpseparationElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OpseparationElectrical', 0, -1, 0, NULL, NULL, NULL),
(100047, 'TabTXSecondaryBulksBasebulks.OpseparationInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OpseparationInstruments', 0, -1, 0, NULL, NULL, NULL),
(100048, 'TabTXSecondaryBulksBasebulks.OpseparationOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OpseparationOthers', 0, -1, 0, NULL, NULL, NULL),
(100049, 'TabTXSecondaryBulksBasebulks.OpdehydrationWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OpdehydrationWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100050, 'TabTXSecondaryBulksBasebulks.OpdehydrationOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OpdehydrationOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100051, 'TabTXSecondaryBulksBasebulks.OpdehydrationPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OpdehydrationPiping', 0, -1, 0, NULL, NULL, NULL),
(100052, 'TabTXSecondaryBulksBasebulks.OpdehydrationElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OpdehydrationElectrical', 0, -1, 0, NULL, NULL, NULL),
(100053, 'TabTXSecondaryBulksBasebulks.OpdehydrationInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OpdehydrationInstruments', 0, -1, 0, NULL, NULL, NULL),
(100054, 'TabTXSecondaryBulksBasebulks.OpdehydrationOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OpdehydrationOthers', 0, -1, 0, NULL, NULL, NULL),
(100055, 'TabTXSecondaryBulksBasebulks.OpheatingWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OpheatingWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100056, 'TabTXSecondaryBulksBasebulks.OpheatingOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OpheatingOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100057, 'TabTXSecondaryBulksBasebulks.OpheatingPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OpheatingPiping', 0, -1, 0, NULL, NULL, NULL),
(100058, 'TabTXSecondaryBulksBasebulks.OpheatingElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OpheatingElectrical', 0, -1, 0, NULL, NULL, NULL),
(100059, 'TabTXSecondaryBulksBasebulks.OpheatingInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OpheatingInstruments', 0, -1, 0, NULL, NULL, NULL),
(100060, 'TabTXSecondaryBulksBasebulks.OpheatingOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OpheatingOthers', 0, -1, 0, NULL, NULL, NULL),
(100061, 'TabTXSecondaryBulksBasebulks.OpffcoolingWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OpffcoolingWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100062, 'TabTXSecondaryBulksBasebulks.OpffcoolingOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OpffcoolingOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100063, 'TabTXSecondaryBulksBasebulks.OpffcoolingPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OpffcoolingPiping', 0, -1, 0, NULL, NULL, NULL),
(100064, 'TabTXSecondaryBulksBasebulks.OpffcoolingElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OpffcoolingElectrical', 0, -1, 0, NULL, NULL, NULL),
(100065, 'TabTXSecondaryBulksBasebulks.OpffcoolingInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OpffcoolingInstruments', 0, -1, 0, NULL, NULL, NULL),
(100066, 'TabTXSecondaryBulksBasebulks.OpffcoolingOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OpffcoolingOthers', 0, -1, 0, NULL, NULL, NULL),
(100067, 'TabTXSecondaryBulksBasebulks.OpsatcoolingWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OpsatcoolingWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100068, 'TabTXSecondaryBulksBasebulks.OpsatcoolingOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OpsatcoolingOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100069, 'TabTXSecondaryBulksBasebulks.OpsatcoolingPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OpsatcoolingPiping', 0, -1, 0, NULL, NULL, NULL),
(100070, 'TabTXSecondaryBulksBasebulks.OpsatcoolingElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OpsatcoolingElectrical', 0, -1, 0, NULL, NULL, NULL),
(100071, 'TabTXSecondaryBulksBasebulks.OpsatcoolingInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OpsatcoolingInstruments', 0, -1, 0, NULL, NULL, NULL),
(100072, 'TabTXSecondaryBulksBasebulks.OpsatcoolingOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OpsatcoolingOthers', 0, -1, 0, NULL, NULL, NULL),
(100073, 'TabTXSecondaryBulksBasebulks.OppheheatingWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OppheheatingWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100074, 'TabTXSecondaryBulksBasebulks.OppheheatingOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OppheheatingOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100075, 'TabTXSecondaryBulksBasebulks.OppheheatingPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OppheheatingPiping', 0, -1, 0, NULL, NULL, NULL),
(100076, 'TabTXSecondaryBulksBasebulks.OppheheatingElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OppheheatingElectrical', 0, -1, 0, NULL, NULL, NULL),
(100077, 'TabTXSecondaryBulksBasebulks.OppheheatingInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OppheheatingInstruments', 0, -1, 0, NULL, NULL, NULL),
(100078, 'TabTXSecondaryBulksBasebulks.OppheheatingOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OppheheatingOthers', 0, -1, 0, NULL, NULL, NULL),
(100079, 'TabTXSecondaryBulksBasebulks.OppheatingOwfSumWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OppheatingOwfSumWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100080, 'TabTXSecondaryBulksBasebulks.OppheatingOwfSumOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OppheatingOwfSumOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100081, 'TabTXSecondaryBulksBasebulks.OppheatingOwfSumPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OppheatingOwfSumPiping', 0, -1, 0, NULL, NULL, NULL),
(100082, 'TabTXSecondaryBulksBasebulks.OppheatingOwfSumElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OppheatingOwfSumElectrical', 0, -1, 0, NULL, NULL, NULL),
(100083, 'TabTXSecondaryBulksBasebulks.OppheatingOwfSumInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OppheatingOwfSumInstruments', 0, -1, 0, NULL, NULL, NULL),
(100084, 'TabTXSecondaryBulksBasebulks.OppheatingOwfSumOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OppheatingOwfSumOthers', 0, -1, 0, NULL, NULL, NULL),
(100085, 'TabTXSecondaryBulksBasebulks.OilexportWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OilexportWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100086, 'TabTXSecondaryBulksBasebulks.OilexportOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OilexportOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100087, 'TabTXSecondaryBulksBasebulks.OilexportPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OilexportPiping', 0, -1, 0, NULL, NULL, NULL),
(100088, 'TabTXSecondaryBulksBasebulks.OilexportElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OilexportElectrical', 0, -1, 0, NULL, NULL, NULL),
(100089, 'TabTXSecondaryBulksBasebulks.OilexportIecsInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OilexportIecsInstruments', 0, -1, 0, NULL, NULL, NULL),
(100090, 'TabTXSecondaryBulksBasebulks.OilexportOther', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OilexportOther', 0, -1, 0, NULL, NULL, NULL),
(100091, 'TabTXSecondaryBulksBasebulks.OpigelWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OpigelWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100092, 'TabTXSecondaryBulksBasebulks.OpigelOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OpigelOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100093, 'TabTXSecondaryBulksBasebulks.OpigelPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OpigelPiping', 0, -1, 0, NULL, NULL, NULL),
(100094, 'TabTXSecondaryBulksBasebulks.OpigelElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OpigelElectrical', 0, -1, 0, NULL, NULL, NULL),
(100095, 'TabTXSecondaryBulksBasebulks.OpigelInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OpigelInstruments', 0, -1, 0, NULL, NULL, NULL),
(100096, 'TabTXSecondaryBulksBasebulks.OpigelOther', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OpigelOther', 0, -1, 0, NULL, NULL, NULL),
(100097, 'TabTXSecondaryBulksBasebulks.OdrybufferWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OdrybufferWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100098, 'TabTXSecondaryBulksBasebulks.OdrybufferOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OdrybufferOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100099, 'TabTXSecondaryBulksBasebulks.OdrybufferPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OdrybufferPiping', 0, -1, 0, NULL, NULL, NULL),
(100100, 'TabTXSecondaryBulksBasebulks.OdrybufferElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OdrybufferElectrical', 0, -1, 0, NULL, NULL, NULL),
(100101, 'TabTXSecondaryBulksBasebulks.OdrybufferInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OdrybufferInstruments', 0, -1, 0, NULL, NULL, NULL),
(100102, 'TabTXSecondaryBulksBasebulks.OdrybufferOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OdrybufferOthers', 0, -1, 0, NULL, NULL, NULL),
(100103, 'TabTXSecondaryBulksBasebulks.GpcoolingairWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpcoolingairWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100104, 'TabTXSecondaryBulksBasebulks.GpcoolingairOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpcoolingairOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100105, 'TabTXSecondaryBulksBasebulks.GpcoolingairPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpcoolingairPiping', 0, -1, 0, NULL, NULL, NULL),
(100106, 'TabTXSecondaryBulksBasebulks.GpcoolingairElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpcoolingairElectrical', 0, -1, 0, NULL, NULL, NULL),
(100107, 'TabTXSecondaryBulksBasebulks.GpcoolingairInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpcoolingairInstruments', 0, -1, 0, NULL, NULL, NULL),
(100108, 'TabTXSecondaryBulksBasebulks.GpcoolingairOther', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpcoolingairOther', 0, -1, 0, NULL, NULL, NULL),
(100109, 'TabTXSecondaryBulksBasebulks.GpseacoolingWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpseacoolingWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100110, 'TabTXSecondaryBulksBasebulks.GpseacoolingOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpseacoolingOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100111, 'TabTXSecondaryBulksBasebulks.GpseacoolingPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpseacoolingPiping', 0, -1, 0, NULL, NULL, NULL),
(100112, 'TabTXSecondaryBulksBasebulks.GpseacoolingElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpseacoolingElectrical', 0, -1, 0, NULL, NULL, NULL),
(100113, 'TabTXSecondaryBulksBasebulks.GpseacoolingInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpseacoolingInstruments', 0, -1, 0, NULL, NULL, NULL),
(100114, 'TabTXSecondaryBulksBasebulks.GpseacoolingOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpseacoolingOthers', 0, -1, 0, NULL, NULL, NULL),
(100115, 'TabTXSecondaryBulksBasebulks.MercuryremovalWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.MercuryremovalWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100116, 'TabTXSecondaryBulksBasebulks.MercuryremovalOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.MercuryremovalOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100117, 'TabTXSecondaryBulksBasebulks.MercuryremovalPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.MercuryremovalPiping', 0, -1, 0, NULL, NULL, NULL),
(100118, 'TabTXSecondaryBulksBasebulks.MercuryremovalElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.MercuryremovalElectrical', 0, -1, 0, NULL, NULL, NULL),
(100119, 'TabTXSecondaryBulksBasebulks.MercuryremovalInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.MercuryremovalInstruments', 0, -1, 0, NULL, NULL, NULL),
(100120, 'TabTXSecondaryBulksBasebulks.MercuryremovalOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.MercuryremovalOthers', 0, -1, 0, NULL, NULL, NULL),
(100121, 'TabTXSecondaryBulksBasebulks.GpsweetmempreWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpsweetmempreWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100122, 'TabTXSecondaryBulksBasebulks.GpsweetmempreOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpsweetmempreOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100123, 'TabTXSecondaryBulksBasebulks.GpsweetmempreIecsPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpsweetmempreIecsPiping', 0, -1, 0, NULL, NULL, NULL),
(100124, 'TabTXSecondaryBulksBasebulks.GpsweetmempreIecsElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpsweetmempreIecsElectrical', 0, -1, 0, NULL, NULL, NULL),
(100125, 'TabTXSecondaryBulksBasebulks.GpsweetmempreIecsInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpsweetmempreIecsInstruments', 0, -1, 0, NULL, NULL, NULL),
(100126, 'TabTXSecondaryBulksBasebulks.GpsweetmempreIecsOther', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpsweetmempreIecsOther', 0, -1, 0, NULL, NULL, NULL),
(100127, 'TabTXSecondaryBulksBasebulks.Oco2membraneWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.Oco2membraneWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100128, 'TabTXSecondaryBulksBasebulks.CHANGEDEQ', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.CHANGEDEQ', 0, -1, 0, NULL, NULL, NULL),
(100129, 'TabTXSecondaryBulksBasebulks.CHANGEDFB', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.CHANGEDFB', 0, -1, 0, NULL, NULL, NULL),
(100130, 'TabTXSecondaryBulksBasebulks.CHANGEDJT', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.CHANGEDJT', 0, -1, 0, NULL, NULL, NULL),
(100131, 'TabTXSecondaryBulksBasebulks.Oco2membranePiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.Oco2membranePiping', 0, -1, 0, NULL, NULL, NULL),
(100132, 'TabTXSecondaryBulksBasebulks.CHANGEDER', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.CHANGEDER', 0, -1, 0, NULL, NULL, NULL),
(100133, 'TabTXSecondaryBulksBasebulks.CHANGEDES', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.CHANGEDES', 0, -1, 0, NULL, NULL, NULL),
(100134, 'TabTXSecondaryBulksBasebulks.CHANGEDET', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.CHANGEDET', 0, -1, 0, NULL, NULL, NULL),
(100135, 'TabTXSecondaryBulksBasebulks.CHANGEDEU', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.CHANGEDEU', 0, -1, 0, NULL, NULL, NULL),
(100136, 'TabTXSecondaryBulksBasebulks.CHANGEDEV', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.CHANGEDEV', 0, -1, 0, NULL, NULL, NULL),
(100137, 'TabTXSecondaryBulksBasebulks.CHANGEDEW', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.CHANGEDEW', 0, -1, 0, NULL, NULL, NULL),
(100138, 'TabTXSecondaryBulksBasebulks.CHANGEDEX', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.CHANGEDEX', 0, -1, 0, NULL, NULL, NULL),
(100139, 'TabTXSecondaryBulksBasebulks.GpsweetamineWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpsweetamineWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100140, 'TabTXSecondaryBulksBasebulks.GpsweetamineOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpsweetamineOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100141, 'TabTXSecondaryBulksBasebulks.GpsweetaminePiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpsweetaminePiping', 0, -1, 0, NULL, NULL, NULL),
(100142, 'TabTXSecondaryBulksBasebulks.GpsweetamineElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpsweetamineElectrical', 0, -1, 0, NULL, NULL, NULL),
(100143, 'TabTXSecondaryBulksBasebulks.GpsweetamineInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpsweetamineInstruments', 0, -1, 0, NULL, NULL, NULL),
(100144, 'TabTXSecondaryBulksBasebulks.GpsweetamineOther', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpsweetamineOther', 0, -1, 0, NULL, NULL, NULL),
(100145, 'TabTXSecondaryBulksBasebulks.GpsweetvesselWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpsweetvesselWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100146, 'TabTXSecondaryBulksBasebulks.GpsweetvesselOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpsweetvesselOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100147, 'TabTXSecondaryBulksBasebulks.GpsweetvesselPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpsweetvesselPiping', 0, -1, 0, NULL, NULL, NULL),
(100148, 'TabTXSecondaryBulksBasebulks.GpsweetvesselElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpsweetvesselElectrical', 0, -1, 0, NULL, NULL, NULL),
(100149, 'TabTXSecondaryBulksBasebulks.GpsweetvesselInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpsweetvesselInstruments', 0, -1, 0, NULL, NULL, NULL),
(100150, 'TabTXSecondaryBulksBasebulks.GpsweetvesselOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpsweetvesselOthers', 0, -1, 0, NULL, NULL, NULL),
(100151, 'TabTXSecondaryBulksBasebulks.GpsweetbedWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpsweetbedWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100152, 'TabTXSecondaryBulksBasebulks.GpsweetbedOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpsweetbedOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100153, 'TabTXSecondaryBulksBasebulks.GpsweetbedPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpsweetbedPiping', 0, -1, 0, NULL, NULL, NULL),
(100154, 'TabTXSecondaryBulksBasebulks.GpsweetbedElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpsweetbedElectrical', 0, -1, 0, NULL, NULL, NULL),
(100155, 'TabTXSecondaryBulksBasebulks.GpsweetbedInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpsweetbedInstruments', 0, -1, 0, NULL, NULL, NULL),
(100156, 'TabTXSecondaryBulksBasebulks.GpsweetbedOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpsweetbedOthers', 0, -1, 0, NULL, NULL, NULL),
(100157, 'TabTXSecondaryBulksBasebulks.GpglycolWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpglycolWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100158, 'TabTXSecondaryBulksBasebulks.GpglycolOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpglycolOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100159, 'TabTXSecondaryBulksBasebulks.GpglycolPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpglycolPiping', 0, -1, 0, NULL, NULL, NULL),
(100160, 'TabTXSecondaryBulksBasebulks.GpglycolElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpglycolElectrical', 0, -1, 0, NULL, NULL, NULL),
(100161, 'TabTXSecondaryBulksBasebulks.GpglycolInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpglycolInstruments', 0, -1, 0, NULL, NULL, NULL),
(100162, 'TabTXSecondaryBulksBasebulks.GpglycolOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpglycolOthers', 0, -1, 0, NULL, NULL, NULL),
(100163, 'TabTXSecondaryBulksBasebulks.GpmolsievevesselWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpmolsievevesselWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100164, 'TabTXSecondaryBulksBasebulks.GpmolsievevesselOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpmolsievevesselOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100165, 'TabTXSecondaryBulksBasebulks.GpmolsievevesselPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpmolsievevesselPiping', 0, -1, 0, NULL, NULL, NULL),
(100166, 'TabTXSecondaryBulksBasebulks.GpmolsievevesselElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpmolsievevesselElectrical', 0, -1, 0, NULL, NULL, NULL),
(100167, 'TabTXSecondaryBulksBasebulks.GpmolsievevesselInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpmolsievevesselInstruments', 0, -1, 0, NULL, NULL, NULL),
(100168, 'TabTXSecondaryBulksBasebulks.GpmolsievevesselOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpmolsievevesselOthers', 0, -1, 0, NULL, NULL, NULL),
(100169, 'TabTXSecondaryBulksBasebulks.GpmolsievebedWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpmolsievebedWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100170, 'TabTXSecondaryBulksBasebulks.GpmolsievebedOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpmolsievebedOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100171, 'TabTXSecondaryBulksBasebulks.GpmolsievebedPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpmolsievebedPiping', 0, -1, 0, NULL, NULL, NULL),
(100172, 'TabTXSecondaryBulksBasebulks.GpmolsievebedElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpmolsievebedElectrical', 0, -1, 0, NULL, NULL, NULL),
(100173, 'TabTXSecondaryBulksBasebulks.GpmolsievebedInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpmolsievebedInstruments', 0, -1, 0, NULL, NULL, NULL),
(100174, 'TabTXSecondaryBulksBasebulks.GpmolsievebedOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpmolsievebedOthers', 0, -1, 0, NULL, NULL, NULL),
(100175, 'TabTXSecondaryBulksBasebulks.GpltsWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpltsWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100176, 'TabTXSecondaryBulksBasebulks.GpltsOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpltsOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100177, 'TabTXSecondaryBulksBasebulks.GpltsPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpltsPiping', 0, -1, 0, NULL, NULL, NULL),
(100178, 'TabTXSecondaryBulksBasebulks.GpltsElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpltsElectrical', 0, -1, 0, NULL, NULL, NULL),
(100179, 'TabTXSecondaryBulksBasebulks.GpltsInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpltsInstruments', 0, -1, 0, NULL, NULL, NULL),
(100180, 'TabTXSecondaryBulksBasebulks.GpltsOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpltsOthers', 0, -1, 0, NULL, NULL, NULL),
(100181, 'TabTXSecondaryBulksBasebulks.GprefrigWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GprefrigWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100182, 'TabTXSecondaryBulksBasebulks.GprefrigOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GprefrigOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100183, 'TabTXSecondaryBulksBasebulks.GprefrigPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GprefrigPiping', 0, -1, 0, NULL, NULL, NULL),
(100184, 'TabTXSecondaryBulksBasebulks.GprefrigElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GprefrigElectrical', 0, -1, 0, NULL, NULL, NULL),
(100185, 'TabTXSecondaryBulksBasebulks.GprefrigInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GprefrigInstruments', 0, -1, 0, NULL, NULL, NULL),
(100186, 'TabTXSecondaryBulksBasebulks.GprefrigOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GprefrigOthers', 0, -1, 0, NULL, NULL, NULL),
(100187, 'TabTXSecondaryBulksBasebulks.GpdpturboWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpdpturboWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100188, 'TabTXSecondaryBulksBasebulks.GpdpturboOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpdpturboOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100189, 'TabTXSecondaryBulksBasebulks.GpdpturboPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpdpturboPiping', 0, -1, 0, NULL, NULL, NULL),
(100190, 'TabTXSecondaryBulksBasebulks.GpdpturboElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpdpturboElectrical', 0, -1, 0, NULL, NULL, NULL),
(100191, 'TabTXSecondaryBulksBasebulks.GpdpturboInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpdpturboInstruments', 0, -1, 0, NULL, NULL, NULL),
(100192, 'TabTXSecondaryBulksBasebulks.GpdpturboOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpdpturboOthers', 0, -1, 0, NULL, NULL, NULL),
(100193, 'TabTXSecondaryBulksBasebulks.GpstabuWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpstabuWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100194, 'TabTXSecondaryBulksBasebulks.GpstabuOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpstabuOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100195, 'TabTXSecondaryBulksBasebulks.GpstabuPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpstabuPiping', 0, -1, 0, NULL, NULL, NULL),
(100196, 'TabTXSecondaryBulksBasebulks.GpstabuElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpstabuElectrical', 0, -1, 0, NULL, NULL, NULL),
(100197, 'TabTXSecondaryBulksBasebulks.GpstabuInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpstabuInstruments', 0, -1, 0, NULL, NULL, NULL),
(100198, 'TabTXSecondaryBulksBasebulks.GpstabuOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpstabuOthers', 0, -1, 0, NULL, NULL, NULL),
(100199, 'TabTXSecondaryBulksBasebulks.GpmeteringWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpmeteringWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100200, 'TabTXSecondaryBulksBasebulks.GpmeteringOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpmeteringOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100201, 'TabTXSecondaryBulksBasebulks.GpmeteringElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpmeteringElectrical', 0, -1, 0, NULL, NULL, NULL),
(100202, 'TabTXSecondaryBulksBasebulks.GpmeteringInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpmeteringInstruments', 0, -1, 0, NULL, NULL, NULL),
(100203, 'TabTXSecondaryBulksBasebulks.GpmeteringOther', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpmeteringOther', 0, -1, 0, NULL, NULL, NULL),
(100204, 'TabTXSecondaryBulksBasebulks.GpmeteringPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GpmeteringPiping', 0, -1, 0, NULL, NULL, NULL),
(100205, 'TabTXSecondaryBulksBasebulks.GaseocengturbWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GaseocengturbWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100206, 'TabTXSecondaryBulksBasebulks.GaseocengturbOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GaseocengturbOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100207, 'TabTXSecondaryBulksBasebulks.GaseocengturbPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GaseocengturbPiping', 0, -1, 0, NULL, NULL, NULL),
(100208, 'TabTXSecondaryBulksBasebulks.GaseocengturbElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GaseocengturbElectrical', 0, -1, 0, NULL, NULL, NULL),
(100209, 'TabTXSecondaryBulksBasebulks.GaseocengturbInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GaseocengturbInstruments', 0, -1, 0, NULL, NULL, NULL),
(100210, 'TabTXSecondaryBulksBasebulks.GaseocengturbOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GaseocengturbOthers', 0, -1, 0, NULL, NULL, NULL),
(100211, 'TabTXSecondaryBulksBasebulks.GaseocengelecWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GaseocengelecWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100212, 'TabTXSecondaryBulksBasebulks.GaseocengelecOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GaseocengelecOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100213, 'TabTXSecondaryBulksBasebulks.GaseocengelecPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GaseocengelecPiping', 0, -1, 0, NULL, NULL, NULL),
(100214, 'TabTXSecondaryBulksBasebulks.GaseocengelecElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GaseocengelecElectrical', 0, -1, 0, NULL, NULL, NULL),
(100215, 'TabTXSecondaryBulksBasebulks.GaseocengelecInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GaseocengelecInstruments', 0, -1, 0, NULL, NULL, NULL),
(100216, 'TabTXSecondaryBulksBasebulks.GaseocengelecOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GaseocengelecOthers', 0, -1, 0, NULL, NULL, NULL),
(100217, 'TabTXSecondaryBulksBasebulks.GaseoengreciprocatingWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GaseoengreciprocatingWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100218, 'TabTXSecondaryBulksBasebulks.GaseoengreciprocatingOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GaseoengreciprocatingOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100219, 'TabTXSecondaryBulksBasebulks.GaseoengreciprocatingPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GaseoengreciprocatingPiping', 0, -1, 0, NULL, NULL, NULL),
(100220, 'TabTXSecondaryBulksBasebulks.GaseoengreciprocatingElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GaseoengreciprocatingElectrical', 0, -1, 0, NULL, NULL, NULL),
(100221, 'TabTXSecondaryBulksBasebulks.GaseoengreciprocatingInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GaseoengreciprocatingInstruments', 0, -1, 0, NULL, NULL, NULL),
(100222, 'TabTXSecondaryBulksBasebulks.GaseoengreciprocatingOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GaseoengreciprocatingOthers', 0, -1, 0, NULL, NULL, NULL),
(100223, 'TabTXSecondaryBulksBasebulks.GaseoengelecWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GaseoengelecWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100224, 'TabTXSecondaryBulksBasebulks.GaseoengelecOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GaseoengelecOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100225, 'TabTXSecondaryBulksBasebulks.GaseoengelecPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GaseoengelecPiping', 0, -1, 0, NULL, NULL, NULL),
(100226, 'TabTXSecondaryBulksBasebulks.GaseoengelecElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GaseoengelecElectrical', 0, -1, 0, NULL, NULL, NULL),
(100227, 'TabTXSecondaryBulksBasebulks.GaseoengelecInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GaseoengelecInstruments', 0, -1, 0, NULL, NULL, NULL),
(100228, 'TabTXSecondaryBulksBasebulks.GaseoengelecOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GaseoengelecOthers', 0, -1, 0, NULL, NULL, NULL),
(100229, 'TabTXSecondaryBulksBasebulks.GaseocscrubberWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GaseocscrubberWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100230, 'TabTXSecondaryBulksBasebulks.GaseocscrubberOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GaseocscrubberOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100231, 'TabTXSecondaryBulksBasebulks.GaseocscrubberPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GaseocscrubberPiping', 0, -1, 0, NULL, NULL, NULL),
(100232, 'TabTXSecondaryBulksBasebulks.GaseocscrubberElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GaseocscrubberElectrical', 0, -1, 0, NULL, NULL, NULL),
(100233, 'TabTXSecondaryBulksBasebulks.GaseocscrubberInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GaseocscrubberInstruments', 0, -1, 0, NULL, NULL, NULL),
(100234, 'TabTXSecondaryBulksBasebulks.GaseocscrubberOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GaseocscrubberOthers', 0, -1, 0, NULL, NULL, NULL),
(100235, 'TabTXSecondaryBulksBasebulks.GaseoccoolerWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GaseoccoolerWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100236, 'TabTXSecondaryBulksBasebulks.GaseoccoolerOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GaseoccoolerOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100237, 'TabTXSecondaryBulksBasebulks.GaseoccoolerPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GaseoccoolerPiping', 0, -1, 0, NULL, NULL, NULL),
(100238, 'TabTXSecondaryBulksBasebulks.GaseoccoolerElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GaseoccoolerElectrical', 0, -1, 0, NULL, NULL, NULL),
(100239, 'TabTXSecondaryBulksBasebulks.GaseoccoolerInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GaseoccoolerInstruments', 0, -1, 0, NULL, NULL, NULL),
(100240, 'TabTXSecondaryBulksBasebulks.GaseoccoolerOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GaseoccoolerOthers', 0, -1, 0, NULL, NULL, NULL),
(100241, 'TabTXSecondaryBulksBasebulks.GaseocpigelWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GaseocpigelWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100242, 'TabTXSecondaryBulksBasebulks.GaseocpigelOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GaseocpigelOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100243, 'TabTXSecondaryBulksBasebulks.GaseocpigelPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GaseocpigelPiping', 0, -1, 0, NULL, NULL, NULL),
(100244, 'TabTXSecondaryBulksBasebulks.GaseocpigelElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GaseocpigelElectrical', 0, -1, 0, NULL, NULL, NULL),
(100245, 'TabTXSecondaryBulksBasebulks.GaseocpigelInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GaseocpigelInstruments', 0, -1, 0, NULL, NULL, NULL),
(100246, 'TabTXSecondaryBulksBasebulks.GaseocpigelOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.GaseocpigelOthers', 0, -1, 0, NULL, NULL, NULL),
(100247, 'TabTXSecondaryBulksBasebulks.WiscfinefilterWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscfinefilterWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100248, 'TabTXSecondaryBulksBasebulks.WiscfinefilterOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscfinefilterOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100249, 'TabTXSecondaryBulksBasebulks.WiscfinefilterPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscfinefilterPiping', 0, -1, 0, NULL, NULL, NULL),
(100250, 'TabTXSecondaryBulksBasebulks.WiscfinefilterElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscfinefilterElectrical', 0, -1, 0, NULL, NULL, NULL),
(100251, 'TabTXSecondaryBulksBasebulks.WiscfinefilterInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscfinefilterInstruments', 0, -1, 0, NULL, NULL, NULL),
(100252, 'TabTXSecondaryBulksBasebulks.WiscfinefilterOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscfinefilterOthers', 0, -1, 0, NULL, NULL, NULL),
(100253, 'TabTXSecondaryBulksBasebulks.WiscdeaeratorWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscdeaeratorWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100254, 'TabTXSecondaryBulksBasebulks.WiscdeaeratorOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscdeaeratorOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100255, 'TabTXSecondaryBulksBasebulks.WiscdeaeratorPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscdeaeratorPiping', 0, -1, 0, NULL, NULL, NULL),
(100256, 'TabTXSecondaryBulksBasebulks.WiscdeaeratorElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscdeaeratorElectrical', 0, -1, 0, NULL, NULL, NULL),
(100257, 'TabTXSecondaryBulksBasebulks.WiscdeaeratorInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscdeaeratorInstruments', 0, -1, 0, NULL, NULL, NULL),
(100258, 'TabTXSecondaryBulksBasebulks.WiscdeaeratorOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscdeaeratorOthers', 0, -1, 0, NULL, NULL, NULL),
(100259, 'TabTXSecondaryBulksBasebulks.WiscsrWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscsrWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100260, 'TabTXSecondaryBulksBasebulks.WiscsrOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscsrOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100261, 'TabTXSecondaryBulksBasebulks.WiscsrPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscsrPiping', 0, -1, 0, NULL, NULL, NULL),
(100262, 'TabTXSecondaryBulksBasebulks.WiscsrElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscsrElectrical', 0, -1, 0, NULL, NULL, NULL),
(100263, 'TabTXSecondaryBulksBasebulks.WiscsrInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscsrInstruments', 0, -1, 0, NULL, NULL, NULL),
(100264, 'TabTXSecondaryBulksBasebulks.WiscsrOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscsrOthers', 0, -1, 0, NULL, NULL, NULL),
(100265, 'TabTXSecondaryBulksBasebulks.WiscufWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscufWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100266, 'TabTXSecondaryBulksBasebulks.WiscufOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscufOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100267, 'TabTXSecondaryBulksBasebulks.WiscufPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscufPiping', 0, -1, 0, NULL, NULL, NULL),
(100268, 'TabTXSecondaryBulksBasebulks.WiscufElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscufElectrical', 0, -1, 0, NULL, NULL, NULL),
(100269, 'TabTXSecondaryBulksBasebulks.WiscufInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscufInstruments', 0, -1, 0, NULL, NULL, NULL),
(100270, 'TabTXSecondaryBulksBasebulks.WiscufOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscufOthers', 0, -1, 0, NULL, NULL, NULL),
(100271, 'TabTXSecondaryBulksBasebulks.WiscmfWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscmfWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100272, 'TabTXSecondaryBulksBasebulks.WiscmfOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscmfOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100273, 'TabTXSecondaryBulksBasebulks.WiscmfPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscmfPiping', 0, -1, 0, NULL, NULL, NULL),
(100274, 'TabTXSecondaryBulksBasebulks.WiscmfElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscmfElectrical', 0, -1, 0, NULL, NULL, NULL),
(100275, 'TabTXSecondaryBulksBasebulks.WiscmfInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscmfInstruments', 0, -1, 0, NULL, NULL, NULL),
(100276, 'TabTXSecondaryBulksBasebulks.WiscmfOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscmfOthers', 0, -1, 0, NULL, NULL, NULL),
(100277, 'TabTXSecondaryBulksBasebulks.WiscpumpturbineWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscpumpturbineWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100278, 'TabTXSecondaryBulksBasebulks.WiscpumpturbineOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscpumpturbineOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100279, 'TabTXSecondaryBulksBasebulks.WiscpumpturbinePiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscpumpturbinePiping', 0, -1, 0, NULL, NULL, NULL),
(100280, 'TabTXSecondaryBulksBasebulks.WiscpumpturbineElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscpumpturbineElectrical', 0, -1, 0, NULL, NULL, NULL),
(100281, 'TabTXSecondaryBulksBasebulks.WiscpumpturbineInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscpumpturbineInstruments', 0, -1, 0, NULL, NULL, NULL),
(100282, 'TabTXSecondaryBulksBasebulks.WiscpumpturbineOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscpumpturbineOthers', 0, -1, 0, NULL, NULL, NULL),
(100283, 'TabTXSecondaryBulksBasebulks.WiscpumpelecWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscpumpelecWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100284, 'TabTXSecondaryBulksBasebulks.WiscpumpelecOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscpumpelecOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100285, 'TabTXSecondaryBulksBasebulks.WiscpumpelecPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscpumpelecPiping', 0, -1, 0, NULL, NULL, NULL),
(100286, 'TabTXSecondaryBulksBasebulks.WiscpumpelecElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscpumpelecElectrical', 0, -1, 0, NULL, NULL, NULL),
(100287, 'TabTXSecondaryBulksBasebulks.WiscpumpelecInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscpumpelecInstruments', 0, -1, 0, NULL, NULL, NULL),
(100288, 'TabTXSecondaryBulksBasebulks.WiscpumpelecOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscpumpelecOthers', 0, -1, 0, NULL, NULL, NULL),
(100289, 'TabTXSecondaryBulksBasebulks.WiscpumpelecacwtbulksumWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscpumpelecacwtbulksumWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100290, 'TabTXSecondaryBulksBasebulks.WiscpumpelecacwtbulksumOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscpumpelecacwtbulksumOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100291, 'TabTXSecondaryBulksBasebulks.WiscpumpelecacwtbulksumPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscpumpelecacwtbulksumPiping', 0, -1, 0, NULL, NULL, NULL),
(100292, 'TabTXSecondaryBulksBasebulks.WiscpumpelecacwtbulksumElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscpumpelecacwtbulksumElectrical', 0, -1, 0, NULL, NULL, NULL),
(100293, 'TabTXSecondaryBulksBasebulks.WiscpumpelecacwtbulksumInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscpumpelecacwtbulksumInstruments', 0, -1, 0, NULL, NULL, NULL),
(100294, 'TabTXSecondaryBulksBasebulks.WiscpumpelecacwtbulksumOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscpumpelecacwtbulksumOthers', 0, -1, 0, NULL, NULL, NULL),
(100295, 'TabTXSecondaryBulksBasebulks.WiscpumpelecwcwtbulksumWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscpumpelecwcwtbulksumWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100296, 'TabTXSecondaryBulksBasebulks.WiscpumpelecwcwtbulksumOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscpumpelecwcwtbulksumOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100297, 'TabTXSecondaryBulksBasebulks.WiscpumpelecwcwtbulksumPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscpumpelecwcwtbulksumPiping', 0, -1, 0, NULL, NULL, NULL),
(100298, 'TabTXSecondaryBulksBasebulks.WiscpumpelecwcwtbulksumElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscpumpelecwcwtbulksumElectrical', 0, -1, 0, NULL, NULL, NULL),
(100299, 'TabTXSecondaryBulksBasebulks.WiscpumpelecwcwtbulksumInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscpumpelecwcwtbulksumInstruments', 0, -1, 0, NULL, NULL, NULL),
(100300, 'TabTXSecondaryBulksBasebulks.WiscpumpelecwcwtbulksumOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.WiscpumpelecwcwtbulksumOthers', 0, -1, 0, NULL, NULL, NULL),
(100301, 'TabTXSecondaryBulksBasebulks.IecsiecsWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IecsiecsWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100302, 'TabTXSecondaryBulksBasebulks.IecsiecsOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IecsiecsOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100303, 'TabTXSecondaryBulksBasebulks.IecsiecsPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IecsiecsPiping', 0, -1, 0, NULL, NULL, NULL),
(100304, 'TabTXSecondaryBulksBasebulks.IecsiecsElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IecsiecsElectrical', 0, -1, 0, NULL, NULL, NULL),
(100305, 'TabTXSecondaryBulksBasebulks.IecsiecsInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IecsiecsInstruments', 0, -1, 0, NULL, NULL, NULL),
(100306, 'TabTXSecondaryBulksBasebulks.IecsiecsOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IecsiecsOthers', 0, -1, 0, NULL, NULL, NULL),
(100307, 'TabTXSecondaryBulksBasebulks.MdfWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.MdfWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100308, 'TabTXSecondaryBulksBasebulks.MdfPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.MdfPiping', 0, -1, 0, NULL, NULL, NULL),
(100309, 'TabTXSecondaryBulksBasebulks.MdfElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.MdfElectrical', 0, -1, 0, NULL, NULL, NULL),
(100310, 'TabTXSecondaryBulksBasebulks.MdfInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.MdfInstruments', 0, -1, 0, NULL, NULL, NULL),
(100311, 'TabTXSecondaryBulksBasebulks.MdfOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.MdfOthers', 0, -1, 0, NULL, NULL, NULL),
(100312, 'TabTXSecondaryBulksBasebulks.AmeQuartersWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.AmeQuartersWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100313, 'TabTXSecondaryBulksBasebulks.AmeQuartersOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.AmeQuartersOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100314, 'TabTXSecondaryBulksBasebulks.AmeQuartersPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.AmeQuartersPiping', 0, -1, 0, NULL, NULL, NULL),
(100315, 'TabTXSecondaryBulksBasebulks.AmeQuartersElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.AmeQuartersElectrical', 0, -1, 0, NULL, NULL, NULL),
(100316, 'TabTXSecondaryBulksBasebulks.AmeQuartersInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.AmeQuartersInstruments', 0, -1, 0, NULL, NULL, NULL),
(100317, 'TabTXSecondaryBulksBasebulks.AmeQuartersOther', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.AmeQuartersOther', 0, -1, 0, NULL, NULL, NULL),
(100318, 'TabTXSecondaryBulksBasebulks.AmeBlastwallWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.AmeBlastwallWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100319, 'TabTXSecondaryBulksBasebulks.AmeBlastwallOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.AmeBlastwallOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100320, 'TabTXSecondaryBulksBasebulks.AmeBlastwallPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.AmeBlastwallPiping', 0, -1, 0, NULL, NULL, NULL),
(100321, 'TabTXSecondaryBulksBasebulks.AmeBlastwallElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.AmeBlastwallElectrical', 0, -1, 0, NULL, NULL, NULL),
(100322, 'TabTXSecondaryBulksBasebulks.AmeBlastwallInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.AmeBlastwallInstruments', 0, -1, 0, NULL, NULL, NULL),
(100323, 'TabTXSecondaryBulksBasebulks.AmeBlastwallOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.AmeBlastwallOthers', 0, -1, 0, NULL, NULL, NULL),
(100324, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsProducedWaterWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsProducedWaterWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100325, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsHeatingMediumWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsHeatingMediumWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100326, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsCoolingMediumWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsCoolingMediumWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100327, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFlareAndVentWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFlareAndVentWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100328, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSeawaterLiftWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSeawaterLiftWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100329, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFuelGasWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFuelGasWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100330, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsChemicalinjectionstorageWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsChemicalinjectionstorageWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100331, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsClosedDrainsWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsClosedDrainsWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100332, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsOpenDrainsWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsOpenDrainsWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100333, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubdieseltankWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubdieseltankWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100334, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubaviationfuelWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubaviationfuelWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100335, 'TabTXSecondaryBulksBasebulks.SubsystemsinstrumentplantairWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsinstrumentplantairWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100336, 'TabTXSecondaryBulksBasebulks.SubsystemsinertgasWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsinertgasWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100337, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemsPotablewaterWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemsPotablewaterWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100338, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemsSewagetreatmentWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemsSewagetreatmentWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100339, 'TabTXSecondaryBulksBasebulks.SubsystemsfireandgasFirefightingWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsfireandgasFirefightingWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100340, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousOtherWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousOtherWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100341, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemmiscellaneousMechanicalhandlingWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemmiscellaneousMechanicalhandlingWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100342, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousHvacWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousHvacWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100343, 'TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeLifeboatsWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeLifeboatsWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100344, 'TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeFastrescuecraftWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeFastrescuecraftWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100345, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsProducedWaterOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsProducedWaterOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100346, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsHeatingMediumOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsHeatingMediumOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100347, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsCoolingMediumOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsCoolingMediumOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100348, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFlareAndVentOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFlareAndVentOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100349, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSeawaterLiftOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSeawaterLiftOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100350, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFuelGasOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFuelGasOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100351, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsChemicalinjectionstorageOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsChemicalinjectionstorageOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100352, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsClosedDrainsOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsClosedDrainsOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100353, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsOpenDrainsOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsOpenDrainsOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100354, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubdieseltankOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubdieseltankOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100355, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubaviationfuelOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubaviationfuelOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100356, 'TabTXSecondaryBulksBasebulks.SubsystemsinstrumentplantairOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsinstrumentplantairOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100357, 'TabTXSecondaryBulksBasebulks.SubsystemsinertgasOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsinertgasOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100358, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemsPotablewaterOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemsPotablewaterOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100359, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemsSewagetreatmentOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemsSewagetreatmentOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100360, 'TabTXSecondaryBulksBasebulks.SubsystemsfireandgasFirefightingOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsfireandgasFirefightingOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100361, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousOtherOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousOtherOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100362, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemmiscellaneousMechanicalhandlingOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemmiscellaneousMechanicalhandlingOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100363, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousHvacOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousHvacOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100364, 'TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeLifeboatsOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeLifeboatsOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100365, 'TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeFastrescuecraftOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeFastrescuecraftOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100366, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsProducedWaterPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsProducedWaterPiping', 0, -1, 0, NULL, NULL, NULL),
(100367, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsHeatingMediumPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsHeatingMediumPiping', 0, -1, 0, NULL, NULL, NULL),
(100368, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsCoolingMediumPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsCoolingMediumPiping', 0, -1, 0, NULL, NULL, NULL),
(100369, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFlareAndVentPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFlareAndVentPiping', 0, -1, 0, NULL, NULL, NULL),
(100370, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSeawaterLiftPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSeawaterLiftPiping', 0, -1, 0, NULL, NULL, NULL),
(100371, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFuelGasPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFuelGasPiping', 0, -1, 0, NULL, NULL, NULL),
(100372, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsChemicalinjectionstoragePiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsChemicalinjectionstoragePiping', 0, -1, 0, NULL, NULL, NULL),
(100373, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsClosedDrainsPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsClosedDrainsPiping', 0, -1, 0, NULL, NULL, NULL),
(100374, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsOpenDrainsPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsOpenDrainsPiping', 0, -1, 0, NULL, NULL, NULL),
(100375, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubdieseltankPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubdieseltankPiping', 0, -1, 0, NULL, NULL, NULL),
(100376, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubaviationfuelPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubaviationfuelPiping', 0, -1, 0, NULL, NULL, NULL),
(100377, 'TabTXSecondaryBulksBasebulks.SubsystemsinstrumentplantairPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsinstrumentplantairPiping', 0, -1, 0, NULL, NULL, NULL),
(100378, 'TabTXSecondaryBulksBasebulks.SubsystemsinertgasPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsinertgasPiping', 0, -1, 0, NULL, NULL, NULL),
(100379, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemsPotablewaterPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemsPotablewaterPiping', 0, -1, 0, NULL, NULL, NULL),
(100380, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemsSewagetreatmentPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemsSewagetreatmentPiping', 0, -1, 0, NULL, NULL, NULL),
(100381, 'TabTXSecondaryBulksBasebulks.SubsystemsfireandgasFirefightingPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsfireandgasFirefightingPiping', 0, -1, 0, NULL, NULL, NULL),
(100382, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousOtherPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousOtherPiping', 0, -1, 0, NULL, NULL, NULL),
(100383, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemmiscellaneousMechanicalhandlingPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemmiscellaneousMechanicalhandlingPiping', 0, -1, 0, NULL, NULL, NULL),
(100384, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousHvacPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousHvacPiping', 0, -1, 0, NULL, NULL, NULL),
(100385, 'TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeLifeboatsPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeLifeboatsPiping', 0, -1, 0, NULL, NULL, NULL),
(100386, 'TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeFastrescuecraftPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeFastrescuecraftPiping', 0, -1, 0, NULL, NULL, NULL),
(100387, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsProducedWaterElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsProducedWaterElectrical', 0, -1, 0, NULL, NULL, NULL),
(100388, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsHeatingMediumElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsHeatingMediumElectrical', 0, -1, 0, NULL, NULL, NULL),
(100389, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsCoolingMediumElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsCoolingMediumElectrical', 0, -1, 0, NULL, NULL, NULL),
(100390, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFlareAndVentElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFlareAndVentElectrical', 0, -1, 0, NULL, NULL, NULL),
(100391, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSeawaterLiftElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSeawaterLiftElectrical', 0, -1, 0, NULL, NULL, NULL),
(100392, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFuelGasElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFuelGasElectrical', 0, -1, 0, NULL, NULL, NULL),
(100393, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsChemicalinjectionstorageElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsChemicalinjectionstorageElectrical', 0, -1, 0, NULL, NULL, NULL),
(100394, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsClosedDrainsElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsClosedDrainsElectrical', 0, -1, 0, NULL, NULL, NULL),
(100395, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsOpenDrainsElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsOpenDrainsElectrical', 0, -1, 0, NULL, NULL, NULL),
(100396, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubdieseltankElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubdieseltankElectrical', 0, -1, 0, NULL, NULL, NULL),
(100397, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubaviationfuelElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubaviationfuelElectrical', 0, -1, 0, NULL, NULL, NULL),
(100398, 'TabTXSecondaryBulksBasebulks.SubsystemsinstrumentplantairElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsinstrumentplantairElectrical', 0, -1, 0, NULL, NULL, NULL),
(100399, 'TabTXSecondaryBulksBasebulks.SubsystemsinertgasElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsinertgasElectrical', 0, -1, 0, NULL, NULL, NULL),
(100400, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemsPotablewaterElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemsPotablewaterElectrical', 0, -1, 0, NULL, NULL, NULL),
(100401, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemsSewagetreatmentElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemsSewagetreatmentElectrical', 0, -1, 0, NULL, NULL, NULL),
(100402, 'TabTXSecondaryBulksBasebulks.SubsystemsfireandgasFirefightingElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsfireandgasFirefightingElectrical', 0, -1, 0, NULL, NULL, NULL),
(100403, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousOtherElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousOtherElectrical', 0, -1, 0, NULL, NULL, NULL),
(100404, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemmiscellaneousMechanicalhandlingElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemmiscellaneousMechanicalhandlingElectrical', 0, -1, 0, NULL, NULL, NULL),
(100405, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousHvacElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousHvacElectrical', 0, -1, 0, NULL, NULL, NULL),
(100406, 'TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeLifeboatsElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeLifeboatsElectrical', 0, -1, 0, NULL, NULL, NULL),
(100407, 'TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeFastrescuecraftElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeFastrescuecraftElectrical', 0, -1, 0, NULL, NULL, NULL),
(100408, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsProducedWaterInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsProducedWaterInstruments', 0, -1, 0, NULL, NULL, NULL),
(100409, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsHeatingMediumInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsHeatingMediumInstruments', 0, -1, 0, NULL, NULL, NULL),
(100410, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsCoolingMediumInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsCoolingMediumInstruments', 0, -1, 0, NULL, NULL, NULL),
(100411, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFlareAndVentInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFlareAndVentInstruments', 0, -1, 0, NULL, NULL, NULL),
(100412, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSeawaterLiftInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSeawaterLiftInstruments', 0, -1, 0, NULL, NULL, NULL),
(100413, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFuelGasInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFuelGasInstruments', 0, -1, 0, NULL, NULL, NULL),
(100414, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsChemicalinjectionstorageInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsChemicalinjectionstorageInstruments', 0, -1, 0, NULL, NULL, NULL),
(100415, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsClosedDrainsInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsClosedDrainsInstruments', 0, -1, 0, NULL, NULL, NULL),
(100416, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsOpenDrainsInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsOpenDrainsInstruments', 0, -1, 0, NULL, NULL, NULL),
(100417, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubdieseltankInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubdieseltankInstruments', 0, -1, 0, NULL, NULL, NULL),
(100418, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubaviationfuelInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubaviationfuelInstruments', 0, -1, 0, NULL, NULL, NULL),
(100419, 'TabTXSecondaryBulksBasebulks.SubsystemsinstrumentplantairInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsinstrumentplantairInstruments', 0, -1, 0, NULL, NULL, NULL),
(100420, 'TabTXSecondaryBulksBasebulks.SubsystemsinertgasInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsinertgasInstruments', 0, -1, 0, NULL, NULL, NULL),
(100421, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemsPotablewaterInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemsPotablewaterInstruments', 0, -1, 0, NULL, NULL, NULL),
(100422, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemsSewagetreatmentInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemsSewagetreatmentInstruments', 0, -1, 0, NULL, NULL, NULL),
(100423, 'TabTXSecondaryBulksBasebulks.SubsystemsfireandgasFirefightingInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsfireandgasFirefightingInstruments', 0, -1, 0, NULL, NULL, NULL),
(100424, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousOtherInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousOtherInstruments', 0, -1, 0, NULL, NULL, NULL),
(100425, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemmiscellaneousMechanicalhandlingInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemmiscellaneousMechanicalhandlingInstruments', 0, -1, 0, NULL, NULL, NULL),
(100426, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousHvacInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousHvacInstruments', 0, -1, 0, NULL, NULL, NULL),
(100427, 'TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeLifeboatsInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeLifeboatsInstruments', 0, -1, 0, NULL, NULL, NULL),
(100428, 'TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeFastrescuecraftInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeFastrescuecraftInstruments', 0, -1, 0, NULL, NULL, NULL),
(100429, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsProducedWaterOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsProducedWaterOthers', 0, -1, 0, NULL, NULL, NULL),
(100430, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsHeatingMediumOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsHeatingMediumOthers', 0, -1, 0, NULL, NULL, NULL),
(100431, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsCoolingMediumOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsCoolingMediumOthers', 0, -1, 0, NULL, NULL, NULL),
(100432, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFlareAndVentOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFlareAndVentOthers', 0, -1, 0, NULL, NULL, NULL),
(100433, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSeawaterLiftOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSeawaterLiftOthers', 0, -1, 0, NULL, NULL, NULL),
(100434, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFuelGasOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsFuelGasOthers', 0, -1, 0, NULL, NULL, NULL),
(100435, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsChemicalinjectionstorageOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsChemicalinjectionstorageOthers', 0, -1, 0, NULL, NULL, NULL),
(100436, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsClosedDrainsOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsClosedDrainsOthers', 0, -1, 0, NULL, NULL, NULL),
(100437, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsOpenDrainsOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsOpenDrainsOthers', 0, -1, 0, NULL, NULL, NULL),
(100438, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubdieseltankOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubdieseltankOthers', 0, -1, 0, NULL, NULL, NULL),
(100439, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubaviationfuelOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemsSubaviationfuelOthers', 0, -1, 0, NULL, NULL, NULL),
(100440, 'TabTXSecondaryBulksBasebulks.SubsystemsinstrumentplantairOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsinstrumentplantairOthers', 0, -1, 0, NULL, NULL, NULL),
(100441, 'TabTXSecondaryBulksBasebulks.SubsystemsinertgasOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsinertgasOthers', 0, -1, 0, NULL, NULL, NULL),
(100442, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemsPotablewaterOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemsPotablewaterOthers', 0, -1, 0, NULL, NULL, NULL),
(100443, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemsSewagetreatmentOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemsSewagetreatmentOthers', 0, -1, 0, NULL, NULL, NULL),
(100444, 'TabTXSecondaryBulksBasebulks.SubsystemsfireandgasFirefightingOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsfireandgasFirefightingOthers', 0, -1, 0, NULL, NULL, NULL),
(100445, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousOtherOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousOtherOthers', 0, -1, 0, NULL, NULL, NULL),
(100446, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemmiscellaneousMechanicalhandlingOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsubsystemmiscellaneousMechanicalhandlingOthers', 0, -1, 0, NULL, NULL, NULL),
(100447, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousHvacOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemssubsystemmiscellaneousHvacOthers', 0, -1, 0, NULL, NULL, NULL),
(100448, 'TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeLifeboatsOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeLifeboatsOthers', 0, -1, 0, NULL, NULL, NULL),
(100449, 'TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeFastrescuecraftOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubsystemsevacuationescapeFastrescuecraftOthers', 0, -1, 0, NULL, NULL, NULL),
(100450, 'TabTXSecondaryBulksBasebulks.AmeFlarestructureWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.AmeFlarestructureWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100451, 'TabTXSecondaryBulksBasebulks.AmeFlarestructureOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.AmeFlarestructureOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100452, 'TabTXSecondaryBulksBasebulks.AmeFlarestructurePiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.AmeFlarestructurePiping', 0, -1, 0, NULL, NULL, NULL),
(100453, 'TabTXSecondaryBulksBasebulks.AmeFlarestructureElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.AmeFlarestructureElectrical', 0, -1, 0, NULL, NULL, NULL),
(100454, 'TabTXSecondaryBulksBasebulks.AmeFlarestructureInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.AmeFlarestructureInstruments', 0, -1, 0, NULL, NULL, NULL),
(100455, 'TabTXSecondaryBulksBasebulks.AmeFlarestructureOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.AmeFlarestructureOthers', 0, -1, 0, NULL, NULL, NULL),
(100456, 'TabTXSecondaryBulksBasebulks.IpsdPrimarygenerationWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IpsdPrimarygenerationWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100457, 'TabTXSecondaryBulksBasebulks.IpsdPrimarygenerationOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IpsdPrimarygenerationOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100458, 'TabTXSecondaryBulksBasebulks.IpsdPrimarygenerationPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IpsdPrimarygenerationPiping', 0, -1, 0, NULL, NULL, NULL),
(100459, 'TabTXSecondaryBulksBasebulks.IpsdPrimarygenerationElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IpsdPrimarygenerationElectrical', 0, -1, 0, NULL, NULL, NULL),
(100460, 'TabTXSecondaryBulksBasebulks.IpsdPrimarygenerationInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IpsdPrimarygenerationInstruments', 0, -1, 0, NULL, NULL, NULL),
(100461, 'TabTXSecondaryBulksBasebulks.IpsdPrimarygenerationOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IpsdPrimarygenerationOthers', 0, -1, 0, NULL, NULL, NULL),
(100462, 'TabTXSecondaryBulksBasebulks.IpsdPowerdistWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IpsdPowerdistWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100463, 'TabTXSecondaryBulksBasebulks.IpsdPowerdistOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IpsdPowerdistOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100464, 'TabTXSecondaryBulksBasebulks.IpsdPowerdistPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IpsdPowerdistPiping', 0, -1, 0, NULL, NULL, NULL),
(100465, 'TabTXSecondaryBulksBasebulks.IpsdPowerdistElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IpsdPowerdistElectrical', 0, -1, 0, NULL, NULL, NULL),
(100466, 'TabTXSecondaryBulksBasebulks.IpsdPowerdistInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IpsdPowerdistInstruments', 0, -1, 0, NULL, NULL, NULL),
(100467, 'TabTXSecondaryBulksBasebulks.IpsdPowerdistOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IpsdPowerdistOthers', 0, -1, 0, NULL, NULL, NULL),
(100468, 'TabTXSecondaryBulksBasebulks.IpsdEmergencyWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IpsdEmergencyWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100469, 'TabTXSecondaryBulksBasebulks.IpsdEmergencyOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IpsdEmergencyOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100470, 'TabTXSecondaryBulksBasebulks.IpsdEmergencyPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IpsdEmergencyPiping', 0, -1, 0, NULL, NULL, NULL),
(100471, 'TabTXSecondaryBulksBasebulks.IpsdEmergencyElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IpsdEmergencyElectrical', 0, -1, 0, NULL, NULL, NULL),
(100472, 'TabTXSecondaryBulksBasebulks.IpsdEmergencyInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IpsdEmergencyInstruments', 0, -1, 0, NULL, NULL, NULL),
(100473, 'TabTXSecondaryBulksBasebulks.IpsdEmergencyOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IpsdEmergencyOthers', 0, -1, 0, NULL, NULL, NULL),
(100474, 'TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsPanelWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsPanelWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100475, 'TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsPanelOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsPanelOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100476, 'TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsPanelPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsPanelPiping', 0, -1, 0, NULL, NULL, NULL),
(100477, 'TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsPanelElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsPanelElectrical', 0, -1, 0, NULL, NULL, NULL),
(100478, 'TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsPanelInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsPanelInstruments', 0, -1, 0, NULL, NULL, NULL),
(100479, 'TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsPanelOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsPanelOthers', 0, -1, 0, NULL, NULL, NULL),
(100480, 'TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsBatteryWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsBatteryWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100481, 'TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsBatteryOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsBatteryOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100482, 'TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsBatteryPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsBatteryPiping', 0, -1, 0, NULL, NULL, NULL),
(100483, 'TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsBatteryElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsBatteryElectrical', 0, -1, 0, NULL, NULL, NULL),
(100484, 'TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsBatteryInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsBatteryInstruments', 0, -1, 0, NULL, NULL, NULL),
(100485, 'TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsBatteryOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IpsdAuxssystemsubsystemsBatteryOthers', 0, -1, 0, NULL, NULL, NULL),
(100486, 'TabTXSecondaryBulksBasebulks.IpsdUpsWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IpsdUpsWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100487, 'TabTXSecondaryBulksBasebulks.IpsdUpsOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IpsdUpsOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100488, 'TabTXSecondaryBulksBasebulks.IpsdUpsPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IpsdUpsPiping', 0, -1, 0, NULL, NULL, NULL),
(100489, 'TabTXSecondaryBulksBasebulks.IpsdUpsElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IpsdUpsElectrical', 0, -1, 0, NULL, NULL, NULL),
(100490, 'TabTXSecondaryBulksBasebulks.IpsdUpsInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IpsdUpsInstruments', 0, -1, 0, NULL, NULL, NULL),
(100491, 'TabTXSecondaryBulksBasebulks.IpsdUpsOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IpsdUpsOthers', 0, -1, 0, NULL, NULL, NULL),
(100492, 'TabTXSecondaryBulksBasebulks.IpsdBatterysystemWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IpsdBatterysystemWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100493, 'TabTXSecondaryBulksBasebulks.IpsdBatterysystemOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IpsdBatterysystemOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100494, 'TabTXSecondaryBulksBasebulks.IpsdBatterysystemPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IpsdBatterysystemPiping', 0, -1, 0, NULL, NULL, NULL),
(100495, 'TabTXSecondaryBulksBasebulks.IpsdBatterysystemElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IpsdBatterysystemElectrical', 0, -1, 0, NULL, NULL, NULL),
(100496, 'TabTXSecondaryBulksBasebulks.IpsdBatterysystemInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IpsdBatterysystemInstruments', 0, -1, 0, NULL, NULL, NULL),
(100497, 'TabTXSecondaryBulksBasebulks.IpsdBatterysystemOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.IpsdBatterysystemOthers', 0, -1, 0, NULL, NULL, NULL),
(100498, 'TabTXSecondaryBulksBasebulks.OtsgWasteheatWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OtsgWasteheatWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100499, 'TabTXSecondaryBulksBasebulks.OtsgWasteheatOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OtsgWasteheatOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100500, 'TabTXSecondaryBulksBasebulks.OtsgWasteheatPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OtsgWasteheatPiping', 0, -1, 0, NULL, NULL, NULL),
(100501, 'TabTXSecondaryBulksBasebulks.OtsgWasteheatElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OtsgWasteheatElectrical', 0, -1, 0, NULL, NULL, NULL),
(100502, 'TabTXSecondaryBulksBasebulks.OtsgWasteheatInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OtsgWasteheatInstruments', 0, -1, 0, NULL, NULL, NULL),
(100503, 'TabTXSecondaryBulksBasebulks.OtsgWasteheatOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OtsgWasteheatOthers', 0, -1, 0, NULL, NULL, NULL),
(100504, 'TabTXSecondaryBulksBasebulks.OtsgOtsgunitWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OtsgOtsgunitWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100505, 'TabTXSecondaryBulksBasebulks.OtsgOtsgunitOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OtsgOtsgunitOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100506, 'TabTXSecondaryBulksBasebulks.OtsgOtsgunitPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OtsgOtsgunitPiping', 0, -1, 0, NULL, NULL, NULL),
(100507, 'TabTXSecondaryBulksBasebulks.OtsgOtsgunitElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OtsgOtsgunitElectrical', 0, -1, 0, NULL, NULL, NULL),
(100508, 'TabTXSecondaryBulksBasebulks.OtsgOtsgunitInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OtsgOtsgunitInstruments', 0, -1, 0, NULL, NULL, NULL),
(100509, 'TabTXSecondaryBulksBasebulks.OtsgOtsgunitOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OtsgOtsgunitOthers', 0, -1, 0, NULL, NULL, NULL),
(100510, 'TabTXSecondaryBulksBasebulks.OtsgWtebploantWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OtsgWtebploantWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100511, 'TabTXSecondaryBulksBasebulks.OtsgWtebploantOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OtsgWtebploantOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100512, 'TabTXSecondaryBulksBasebulks.OtsgWtebploantPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OtsgWtebploantPiping', 0, -1, 0, NULL, NULL, NULL),
(100513, 'TabTXSecondaryBulksBasebulks.OtsgWtebploantElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OtsgWtebploantElectrical', 0, -1, 0, NULL, NULL, NULL),
(100514, 'TabTXSecondaryBulksBasebulks.OtsgWtebploantInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OtsgWtebploantInstruments', 0, -1, 0, NULL, NULL, NULL),
(100515, 'TabTXSecondaryBulksBasebulks.OtsgWtebploantOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OtsgWtebploantOthers', 0, -1, 0, NULL, NULL, NULL),
(100516, 'TabTXSecondaryBulksBasebulks.OtsgSteamgeneratorsWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OtsgSteamgeneratorsWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100517, 'TabTXSecondaryBulksBasebulks.OtsgSteamgeneratorsOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OtsgSteamgeneratorsOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100518, 'TabTXSecondaryBulksBasebulks.OtsgSteamgeneratorsPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OtsgSteamgeneratorsPiping', 0, -1, 0, NULL, NULL, NULL),
(100519, 'TabTXSecondaryBulksBasebulks.OtsgSteamgeneratorsElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OtsgSteamgeneratorsElectrical', 0, -1, 0, NULL, NULL, NULL),
(100520, 'TabTXSecondaryBulksBasebulks.OtsgSteamgeneratorsInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OtsgSteamgeneratorsInstruments', 0, -1, 0, NULL, NULL, NULL),
(100521, 'TabTXSecondaryBulksBasebulks.OtsgSteamgeneratorsOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.OtsgSteamgeneratorsOthers', 0, -1, 0, NULL, NULL, NULL),
(100522, 'TabTXSecondaryBulksBasebulks.AmeEbuildingWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.AmeEbuildingWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100523, 'TabTXSecondaryBulksBasebulks.AmeEbuildingOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.AmeEbuildingOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100524, 'TabTXSecondaryBulksBasebulks.AmeEbuildingPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.AmeEbuildingPiping', 0, -1, 0, NULL, NULL, NULL),
(100525, 'TabTXSecondaryBulksBasebulks.AmeEbuildingElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.AmeEbuildingElectrical', 0, -1, 0, NULL, NULL, NULL),
(100526, 'TabTXSecondaryBulksBasebulks.AmeEbuildingInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.AmeEbuildingInstruments', 0, -1, 0, NULL, NULL, NULL),
(100527, 'TabTXSecondaryBulksBasebulks.AmeEbuildingOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.AmeEbuildingOthers', 0, -1, 0, NULL, NULL, NULL),
(100528, 'TabTXSecondaryBulksBasebulks.SubseadehWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubseadehWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100529, 'TabTXSecondaryBulksBasebulks.SubseadehOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubseadehOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100530, 'TabTXSecondaryBulksBasebulks.SubseadehPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubseadehPiping', 0, -1, 0, NULL, NULL, NULL),
(100531, 'TabTXSecondaryBulksBasebulks.SubseadehElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubseadehElectrical', 0, -1, 0, NULL, NULL, NULL),
(100532, 'TabTXSecondaryBulksBasebulks.SubseadehInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubseadehInstruments', 0, -1, 0, NULL, NULL, NULL),
(100533, 'TabTXSecondaryBulksBasebulks.SubseadehOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubseadehOthers', 0, -1, 0, NULL, NULL, NULL),
(100534, 'TabTXSecondaryBulksBasebulks.SubseaEhtfWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubseaEhtfWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100535, 'TabTXSecondaryBulksBasebulks.SubseaEhtfOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubseaEhtfOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100536, 'TabTXSecondaryBulksBasebulks.SubseaEhtfPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubseaEhtfPiping', 0, -1, 0, NULL, NULL, NULL),
(100537, 'TabTXSecondaryBulksBasebulks.SubseaEhtfElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubseaEhtfElectrical', 0, -1, 0, NULL, NULL, NULL),
(100538, 'TabTXSecondaryBulksBasebulks.SubseaEhtfInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubseaEhtfInstruments', 0, -1, 0, NULL, NULL, NULL),
(100539, 'TabTXSecondaryBulksBasebulks.SubseaEhtfOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubseaEhtfOthers', 0, -1, 0, NULL, NULL, NULL),
(100540, 'TabTXSecondaryBulksBasebulks.SubseaMmWtBulkSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubseaMmWtBulkSum', 0, -1, 0, NULL, NULL, NULL),
(100541, 'TabTXSecondaryBulksBasebulks.SubseaMmOwfSum', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubseaMmOwfSum', 0, -1, 0, NULL, NULL, NULL),
(100542, 'TabTXSecondaryBulksBasebulks.SubseaMmPiping', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubseaMmPiping', 0, -1, 0, NULL, NULL, NULL),
(100543, 'TabTXSecondaryBulksBasebulks.SubseaMmElectrical', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubseaMmElectrical', 0, -1, 0, NULL, NULL, NULL),
(100544, 'TabTXSecondaryBulksBasebulks.SubseaMmInstruments', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubseaMmInstruments', 0, -1, 0, NULL, NULL, NULL),
(100545, 'TabTXSecondaryBulksBasebulks.SubseaMmOthers', 1, 0, 0, NULL, 0, 0, 0, 'TabTXSecondaryBulksBasebulks.SubseaMmOthers', 0, -1, 0, NULL, NULL, NULL),
(100547, 'TabOSOnshore.Capital_Equipment_Report.E_Multi_phase_meter_is_selected', 1, 0, 0, NULL, 0, 0, 0, 'TabOSOnshore.Capital_Equipment_Report.E_Multi_phase_meter_is_selected', 0, -1, 0, NULL, NULL, NULL),
(100548, 'TabOSOnshore.PV_Design_Constants.E_Critical_Day_for_Panel_Design', 1, 0, 0, NULL, 0, 0, 0, 'TabOSOnshore.PV_Design_Constants.E_Critical_Day_for_Panel_Design', 0, -1, 0, NULL, NULL, NULL),
(100549, 'TabOSOnshore.PV_Design_Constants.E_Depth_of_discharge', 1, 0, 0, NULL, 0, 0, 0, 'TabOSOnshore.PV_Design_Constants.E_Depth_of_discharge', 0, -1, 0, NULL, NULL, NULL),
(100550, 'TabOSOnshore.PV_Design_Constants.E_Derrating_factor', 1, 0, 0, NULL, 0, 0, 0, 'TabOSOnshore.PV_Design_Constants.E_Derrating_factor', 0, -1, 0, NULL, NULL, NULL),
(100551, 'TabOSOnshore.PV_Design_Constants.E_Peak_sun_hours', 1, 22000, 6020, NULL, 0, 0, 0, 'TabOSOnshore.PV_Design_Constants.E_Peak_sun_hours', 0, -1, 0, NULL, NULL, NULL),
(100552, 'TabOSOnshore.PV_Design_Constants.E_Max_panel_watts', 1, 15000, 7000, NULL, 0, 0, 0, 'TabOSOnshore.PV_Design_Constants.E_Max_panel_watts', 0, -1, 0, NULL, NULL, NULL),
(100553, 'TabOSOnshore.PV_Design_Constants.E_Battery_rated_power', 1, 0, 0, NULL, 0, 0, 0, 'TabOSOnshore.PV_Design_Constants.E_Battery_rated_power', 0, -1, 0, NULL, NULL, NULL),
(100554, 'TabOSOnshore.PV_Design_Constants.E_Days_of_autonomy', 1, 22000, 6030, NULL, 0, 0, 0, 'TabOSOnshore.PV_Design_Constants.E_Days_of_autonomy', 0, -1, 0, NULL, NULL, NULL),
(100555, 'TabOSOnshore.PV_Design_Constants.E_Panel_area', 1, 6000, 2000, NULL, 0, 0, 0, 'TabOSOnshore.PV_Design_Constants.E_Panel_area', 0, -1, 0, NULL, NULL, NULL),
(100556, 'TabOSOnshore.Equipment_Sizing_Parameters.S_Multiphase_meter_gross_area', 1, 6000, 2000, NULL, 0, 0, 0, 'TabOSOnshore.Equipment_Sizing_Parameters.S_Multiphase_meter_gross_area', 0, -1, 0, NULL, NULL, NULL),
(100557, 'TabOSOnshore.Pad_Area_Guidelines.E_Drilling_Area_increment_per_well', 1, 0, 0, NULL, 0, 0, 0, 'TabOSOnshore.Pad_Area_Guidelines.E_Drilling_Area_increment_per_well', 0, -1, 0, NULL, NULL, NULL),
(100558, 'TabOSOnshore.Pad_Area_Guidelines.E_External_Area_increment_per_well', 1, 0, 0, NULL, 0, 0, 0, 'TabOSOnshore.Pad_Area_Guidelines.E_External_Area_increment_per_well', 0, -1, 0, NULL, NULL, NULL),
(100559, 'TabOSOnshore.Pad_Area_Guidelines.S_External_Area_increment_per_well_for_SLB_in_Shale', 1, 0, 0, NULL, 0, 0, 0, 'TabOSOnshore.Pad_Area_Guidelines.S_External_Area_increment_per_well_for_SLB_in_Shale', 0, -1, 0, NULL, NULL, NULL),
(100798, 'TabGEGlobal.Oil_Manifold_Sizing.E_Flowrate', NULL, 0, 0, 'TabWEManifoldLiquidWeight', 0, 0, 0, 'TabGEGlobal.Oil_Manifold_Sizing.E_Flowrate', 0, -1, 0, NULL, NULL, NULL),
(100799, 'TabGEGlobal.Gas_Manifold_Sizing.E_Flowrate', NULL, 0, 0, 'TabWEManifoldGasWeight', 0, 0, 0, 'TabGEGlobal.Gas_Manifold_Sizing.E_Flowrate', 0, -1, 0, NULL, NULL, NULL),
(100802, 'TabGEGlobal.Wellpad_Power_Distribution.E_Power_requirements', NULL, 0, 0, 'TabWEPowerDistribution', 0, 0, 0, 'TabGEGlobal.Wellpad_Power_Distribution.E_Power_requirements', 0, -1, 0, NULL, NULL, NULL),
(100813, 'TabGEMechanical.Drilling_Matrix.MultipleWellpadLogic', 1, 0, 0, NULL, 0, 0, 0, 'TabGEMechanical.Drilling_Matrix.MultipleWellpadLogic', 0, -1, 0, NULL, NULL, NULL),
(100814, 'tblSemiNewDesignProjMan.tableNumber', NULL, 0, 0, 'tblSemiNewDesignProjMan', 0, 0, 0, 'tblSemiNewDesignProjMan.tableNumber', 0, -1, 0, NULL, NULL, NULL),
(100826, 'tblPL_Global.VehicularPercentOfFoundation', 1, 0, 0, NULL, 0, 0, 0, 'tblPL_Global.VehicularPercentOfFoundation', 0, -1, 0, NULL, NULL, NULL),
(100827, 'tblPL_Global.VehicularFixedAreaM2', 1, 6000, 2000, NULL, 0, 0, 0, 'tblPL_Global.VehicularFixedAreaM2', 0, -1, 0, NULL, NULL, NULL),
(100828, 'tblPL_Global.BuildingsPercentOfFoundation', 1, 0, 0, NULL, 0, 0, 0, 'tblPL_Global.BuildingsPercentOfFoundation', 0, -1, 0, NULL, NULL, NULL),
(100829, 'tblPL_Global.BuildingsFixedAreaM2', 1, 6000, 2000, NULL, 0, 0, 0, 'tblPL_Global.BuildingsFixedAreaM2', 0, -1, 0, NULL, NULL, NULL),
(100830, 'tblPL_Global.PlotPercentOfFoundation', 1, 0, 0, NULL, 0, 0, 0, 'tblPL_Global.PlotPercentOfFoundation', 0, -1, 0, NULL, NULL, NULL),
(100831, 'tblPL_Global.PlotFixedAreaM2', 1, 6000, 2000, NULL, 0, 0, 0, 'tblPL_Global.PlotFixedAreaM2', 0, -1, 0, NULL, NULL, NULL),
(100832, 'tblConstant.SurveyMobDemobDuration', 1, 22000, 6030, NULL, 0, 0, 0, 'tblConstant.SurveyMobDemobDuration', 0, -1, 0, NULL, NULL, NULL),
(100833, 'tblConstant.TrenchMobDemobDuration', 1, 22000, 6030, NULL, 0, 0, 0, 'tblConstant.TrenchMobDemobDuration', 0, -1, 0, NULL, NULL, NULL),
(100834, 'tblConstant.TrenchDiameterLowerBound', 1, 1000, 1070, NULL, 0, 0, 0, 'tblConstant.TrenchDiameterLowerBound', 0, -1, 0, NULL, NULL, NULL),
(100835, 'tblConstant.TrenchDiameterUpperBound', 1, 1000, 1070, NULL, 0, 0, 0, 'tblConstant.TrenchDiameterUpperBound', 0, -1, 0, NULL, NULL, NULL),
(100836, 'tblConstant.DurationPerForTrenchingKMAtLowerBound', 1, 48000, 27010, NULL, 0, 0, 0, 'tblConstant.DurationPerForTrenchingKMAtLowerBound', 0, -1, 0, NULL, NULL, NULL),
(100837, 'tblConstant.DurationPerForTrenchingKMAtUpperBound', 1, 48000, 27010, NULL, 0, 0, 0, 'tblConstant.DurationPerForTrenchingKMAtUpperBound', 0, -1, 0, NULL, NULL, NULL),
(100893, 'TabGengInput.UseBasicControlMethod', 0, 0, 0, NULL, 0, 0, 0, 'TabGengInput.UseBasicControlMethod', 0, -1, 0, NULL, NULL, NULL),
(100894, 'TabGengInput.UseConventionalControlMethod', 0, 0, 0, NULL, 0, 0, 0, 'TabGengInput.UseConventionalControlMethod', 0, -1, 0, NULL, NULL, NULL),
(100895, 'TabGengInput.UseSatelliteCommunication', 0, 0, 0, NULL, 0, 0, 0, 'TabGengInput.UseSatelliteCommunication', 0, -1, 0, NULL, NULL, NULL),
(100896, 'TabGengInput.UseMicrowaveCommunication', 0, 0, 0, NULL, 0, 0, 0, 'TabGengInput.UseMicrowaveCommunication', 0, -1, 0, NULL, NULL, NULL),
(100994, 'TabOSWellpadEquipment.Equipment_Parameters.E_Prod_inlet_diameter', NULL, 0, 0, 'tblWEPigLaunch', 0, 0, 0, 'TabOSWellpadEquipment.Equipment_Parameters.E_Prod_inlet_diameter', 0, -1, 0, NULL, NULL, NULL),
(100997, 'tblRtf.MwC1c2c3c4c5', NULL, 0, 0, 'tblRtfInComposition', 0, 0, 0, 'tblRtf.MwC1c2c3c4c5', 0, -1, 0, NULL, NULL, NULL),
(100999, 'TabOSGeoscience.SP_Pipeline_Alignment_Sheet.M_Minimum_distance_to_installation', 1, 0, 0, NULL, 0, 0, 0, 'TabOSGeoscience.SP_Pipeline_Alignment_Sheet.M_Minimum_distance_to_installation', 0, -1, 0, NULL, NULL, NULL),
(101002, 'TechDb.DrillingRigCapabilities_JackUps', NULL, 0, 0, 'DrillingRigJackUps', 0, 0, 0, 'TechDb.DrillingRigCapabilities_JackUps', 0, -1, 0, NULL, NULL, NULL),
(101003, 'TechDb.DrillingRigCapabilities_SemisDrillships', NULL, 0, 0, 'DrillingRigSemisDrillships', 0, 0, 0, 'TechDb.DrillingRigCapabilities_SemisDrillships', 0, -1, 0, NULL, NULL, NULL),
(101011, 'TechnicalGlobalGlobalGlobalNumberValues.OilDesignPressureBarg', 1, 19000, 10010, NULL, 0, 0, 0, 'TechnicalGlobalGlobalGlobalNumberValues.OilDesignPressureBarg', 0, -1, 0, NULL, NULL, NULL),
(101012, 'TechnicalGlobalGlobalGlobalNumberValues.GasDesignPressureBarg', 1, 19000, 10010, NULL, 0, 0, 0, 'TechnicalGlobalGlobalGlobalNumberValues.GasDesignPressureBarg', 0, -1, 0, NULL, NULL, NULL),
(101013, 'TechnicalOnshoreGlobalOilProcessingNumberValues.WaterInletTempC', 1, 17000, 8010, NULL, 0, 0, 0, 'TechnicalOnshoreGlobalOilProcessingNumberValues.WaterInletTempC', 0, -1, 0, NULL, NULL, NULL),
(101031, 'GlobalDataItem.SchFixed', 1, 0, 0, NULL, 0, 0, 0, 'GlobalDataItem.SchFixed', 0, -1, 0, NULL, NULL, NULL),
(101032, 'GlobalDataItem.FinistToStartBoolean', 1, 0, 0, NULL, 0, 0, 0, 'GlobalDataItem.FinistToStartBoolean', 0, -1, 0, NULL, NULL, NULL),
(101033, 'GlobalDataItem.ActTextName', 1, 0, 0, NULL, 0, 0, 0, 'GlobalDataItem.ActTextName', 0, -1, 0, NULL, NULL, NULL),
(101056, 'DataItems.CoolingTypeAirCooler', 0, 0, 0, NULL, 0, 0, 0, 'DataItems.CoolingTypeAirCooler', 0, -1, 0, NULL, NULL, NULL),
(101057, 'DataItems.GasCompressionCoolerTypeAir', 0, 0, 0, NULL, 0, 0, 0, 'DataItems.GasCompressionCoolerTypeAir', 0, -1, 0, NULL, NULL, NULL),
(101058, 'DataItems.MercuryRemovalLifecycle', 1, 0, 0, NULL, 0, 0, 0, 'DataItems.MercuryRemovalLifecycle', 0, -1, 0, NULL, NULL, NULL),
(101059, 'DataItems.ProductionFacility_Compression_Cooler', 0, 0, 0, NULL, 0, 0, 0, 'DataItems.ProductionFacility_Compression_Cooler', 0, -1, 0, NULL, NULL, NULL),
(101060, 'DataItems.KdetOnshore.AssociatedNaturalLiquidsIndividualToggle', 0, 0, 0, NULL, 0, 0, 0, 'DataItems.KdetOnshore.AssociatedNaturalLiquidsIndividualToggle', 0, -1, 0, NULL, NULL, NULL),
(101061, 'DataItems.KdetOnshore.AssociatedNaturalLiquidsSingleToggle', 0, 0, 0, NULL, 0, 0, 0, 'DataItems.KdetOnshore.AssociatedNaturalLiquidsSingleToggle', 0, -1, 0, NULL, NULL, NULL),
(101062, 'DataItems.KdetOnshore.DistanceToWaterExport', 1, 1000, 1000, NULL, 0, 0, 0, 'DataItems.KdetOnshore.DistanceToWaterExport', 0, -1, 0, NULL, NULL, NULL),
(101063, 'DataItems.KdetOnshore.DistanceToWaterDispsoal', 1, 1000, 1000, NULL, 0, 0, 0, 'DataItems.KdetOnshore.DistanceToWaterDispsoal', 0, -1, 0, NULL, NULL, NULL),
(101064, 'DataItems.KdetOnshore.DistanceToWaterSource', 1, 1000, 1000, NULL, 0, 0, 0, 'DataItems.KdetOnshore.DistanceToWaterSource', 0, -1, 0, NULL, NULL, NULL),
(101065, 'DataItems.KdetOnshore.DistanceToGasExport', 1, 1000, 1000, NULL, 0, 0, 0, 'DataItems.KdetOnshore.DistanceToGasExport', 0, -1, 0, NULL, NULL, NULL),
(101066, 'DataItems.KdetOnshore.DistanceToTerminalInland', 1, 1000, 1000, NULL, 0, 0, 0, 'DataItems.KdetOnshore.DistanceToTerminalInland', 0, -1, 0, NULL, NULL, NULL),
(101067, 'DataItems.KdetOnshore.DistanceToTerminalCoastal', 1, 1000, 1000, NULL, 0, 0, 0, 'DataItems.KdetOnshore.DistanceToTerminalCoastal', 0, -1, 0, NULL, NULL, NULL),
(101068, 'DataItems.KdetOnshore.DistanceToExistingBooster', 1, 1000, 1000, NULL, 0, 0, 0, 'DataItems.KdetOnshore.DistanceToExistingBooster', 0, -1, 0, NULL, NULL, NULL),
(101069, 'DataItems.KdetOnshore.InfrastructureToggle', 0, 0, 0, NULL, 0, 0, 0, 'DataItems.KdetOnshore.InfrastructureToggle', 0, -1, 0, NULL, NULL, NULL),
(101071, 'DataItemId.ItemId_TblPLOnStationSafety_658700', NULL, 0, 0, 'tblPLOnStationSafety', 0, 0, 0, 'DataItemId.ItemId_TblPLOnStationSafety_658700', 0, -1, 0, NULL, NULL, NULL),
(101072, 'DataItemId.CapexControlModuleIncreasedFoundationFactor', 1, 0, 0, NULL, 0, 0, 0, 'DataItemId.CapexControlModuleIncreasedFoundationFactor', 0, -1, 0, NULL, NULL, NULL),
(101073, 'DataItemId.SolarPauxBatteryAutonomy', 1, 22000, 6030, NULL, 0, 0, 0, 'DataItemId.SolarPauxBatteryAutonomy', 0, -1, 0, NULL, NULL, NULL),
(101074, 'DataItemId.SolarPauxDischargeCapacity', 1, 0, 0, NULL, 0, 0, 0, 'DataItemId.SolarPauxDischargeCapacity', 0, -1, 0, NULL, NULL, NULL),
(101075, 'DataItemId.SolarPauxSolarIrradianceNOCT', 1, 49000, 29000, NULL, 0, 0, 0, 'DataItemId.SolarPauxSolarIrradianceNOCT', 0, -1, 0, NULL, NULL, NULL),
(101076, 'DataItemId.SolarPauxDeratingFactor', 1, 0, 0, NULL, 0, 0, 0, 'DataItemId.SolarPauxDeratingFactor', 0, -1, 0, NULL, NULL, NULL),
(101077, 'DataItemId.SolarPauxPmax', 1, 15000, 7000, NULL, 0, 0, 0, 'DataItemId.SolarPauxPmax', 0, -1, 0, NULL, NULL, NULL),
(101078, 'DataItemId.SolarPauxPanelSurfaceShape', 1, 6000, 2000, NULL, 0, 0, 0, 'DataItemId.SolarPauxPanelSurfaceShape', 0, -1, 0, NULL, NULL, NULL),
(101079, 'DataItemId.SolarPauxOperationTime', 1, 0, 0, NULL, 0, 0, 0, 'DataItemId.SolarPauxOperationTime', 0, -1, 0, NULL, NULL, NULL),
(101080, 'DataItemId.SolarPauxInverterEfficiency', 1, 0, 0, NULL, 0, 0, 0, 'DataItemId.SolarPauxInverterEfficiency', 0, -1, 0, NULL, NULL, NULL),
(101081, 'TechnicalDataID.J5Reqd_DeckHeight', 1, 1000, 1000, NULL, 0, 0, 0, 'TechnicalDataID.J5Reqd_DeckHeight', 0, -1, 0, NULL, NULL, NULL),
(101082, 'TechnicalDataID.J5MGWeight', 1, 0, 0, NULL, 0, 0, 0, 'TechnicalDataID.J5MGWeight', 0, -1, 0, NULL, NULL, NULL),
(101083, 'TechnicalDataID.J5PilesAbovePercent', 1, 0, 0, NULL, 0, 0, 0, 'TechnicalDataID.J5PilesAbovePercent', 0, -1, 0, NULL, NULL, NULL),
(101084, 'TechnicalDataID.J5PadEyesPercent', 1, 13000, 4010, NULL, 0, 0, 0, 'TechnicalDataID.J5PadEyesPercent', 0, -1, 0, NULL, NULL, NULL),
(101085, 'TechnicalDataID.J5FloatingTank', 1, 0, 0, NULL, 0, 0, 0, 'TechnicalDataID.J5FloatingTank', 0, -1, 0, NULL, NULL, NULL),
(101086, 'TechnicalDataID.J5SeafastAboveSea', 1, 0, 0, NULL, 0, 0, 0, 'TechnicalDataID.J5SeafastAboveSea', 0, -1, 0, NULL, NULL, NULL),
(101087, 'TechnicalDataID.J5AccessAboveSeaLeg', 1, 13000, 4010, NULL, 0, 0, 0, 'TechnicalDataID.J5AccessAboveSeaLeg', 0, -1, 0, NULL, NULL, NULL),
(101088, 'TechnicalDataID.J5DaysToSiteCutting', 1, 22000, 6030, NULL, 0, 0, 0, 'TechnicalDataID.J5DaysToSiteCutting', 0, -1, 0, NULL, NULL, NULL),
(101089, 'TechnicalDataID.J5CutLegsStd', NULL, 0, 0, 'J5CutLegsStd', 0, 0, 0, 'TechnicalDataID.J5CutLegsStd', 0, -1, 0, NULL, NULL, NULL),
(101090, 'TechnicalDataID.J5CutLegsLong', 1, 0, 0, NULL, 0, 0, 0, 'TechnicalDataID.J5CutLegsLong', 0, -1, 0, NULL, NULL, NULL),
(101091, 'TechnicalDataID.J5CutConStd', NULL, 0, 0, 'J5CutConStd', 0, 0, 0, 'TechnicalDataID.J5CutConStd', 0, -1, 0, NULL, NULL, NULL),
(101092, 'TechnicalDataID.J5CutConLong', 1, 0, 0, NULL, 0, 0, 0, 'TechnicalDataID.J5CutConLong', 0, -1, 0, NULL, NULL, NULL),
(101093, 'TechnicalDataID.J5CutRisStd', NULL, 0, 0, 'J5CutRisStd', 0, 0, 0, 'TechnicalDataID.J5CutRisStd', 0, -1, 0, NULL, NULL, NULL),
(101094, 'TechnicalDataID.J5CutRisLong', 1, 0, 0, NULL, 0, 0, 0, 'TechnicalDataID.J5CutRisLong', 0, -1, 0, NULL, NULL, NULL),
(101095, 'TechnicalDataID.J5CutTubStd', NULL, 0, 0, 'J5CutTubStd', 0, 0, 0, 'TechnicalDataID.J5CutTubStd', 0, -1, 0, NULL, NULL, NULL),
(101096, 'TechnicalDataID.J5CutTubLong', 1, 0, 0, NULL, 0, 0, 0, 'TechnicalDataID.J5CutTubLong', 0, -1, 0, NULL, NULL, NULL),
(101097, 'TechnicalDataID.J5CutLftStd', NULL, 0, 0, 'J5CutLftStd', 0, 0, 0, 'TechnicalDataID.J5CutLftStd', 0, -1, 0, NULL, NULL, NULL),
(101098, 'TechnicalDataID.J5CutLftLong', 1, 0, 0, NULL, 0, 0, 0, 'TechnicalDataID.J5CutLftLong', 0, -1, 0, NULL, NULL, NULL),
(101099, 'TechnicalDataID.J5DaysFromFloat', 1, 22000, 6030, NULL, 0, 0, 0, 'TechnicalDataID.J5DaysFromFloat', 0, -1, 0, NULL, NULL, NULL),
(101100, 'TechnicalDataID.J5FrameSplitStd', NULL, 0, 0, 'J5FrameSplitStd', 0, 0, 0, 'TechnicalDataID.J5FrameSplitStd', 0, -1, 0, NULL, NULL, NULL),
(101101, 'TechnicalDataID.J5FrameSplitLong', 1, 0, 0, NULL, 0, 0, 0, 'TechnicalDataID.J5FrameSplitLong', 0, -1, 0, NULL, NULL, NULL),
(101102, 'TechnicalDataID.J5DaysFrameSplit', 1, 22000, 6030, NULL, 0, 0, 0, 'TechnicalDataID.J5DaysFrameSplit', 0, -1, 0, NULL, NULL, NULL),
(101103, 'TechnicalDataID.J5DaysPreFloatStd', NULL, 0, 0, 'J5DaysPreFloatStd', 0, 0, 0, 'TechnicalDataID.J5DaysPreFloatStd', 0, -1, 0, NULL, NULL, NULL),
(101104, 'TechnicalDataID.J5DaysDSVSupportLong', 1, 22000, 6030, NULL, 0, 0, 0, 'TechnicalDataID.J5DaysDSVSupportLong', 0, -1, 0, NULL, NULL, NULL),
(101105, 'TechnicalDataID.J5DaysCSVSupportLong', 1, 22000, 6030, NULL, 0, 0, 0, 'TechnicalDataID.J5DaysCSVSupportLong', 0, -1, 0, NULL, NULL, NULL),
(101106, 'TechnicalDataID.J5SailSite', 1, 22000, 6030, NULL, 0, 0, 0, 'TechnicalDataID.J5SailSite', 0, -1, 0, NULL, NULL, NULL),
(101107, 'TechnicalDataID.J5DerrickLift', 1, 22000, 6030, NULL, 0, 0, 0, 'TechnicalDataID.J5DerrickLift', 0, -1, 0, NULL, NULL, NULL),
(101108, 'TechnicalDataID.J5DaysFloatJackWave', 1, 22000, 6030, NULL, 0, 0, 0, 'TechnicalDataID.J5DaysFloatJackWave', 0, -1, 0, NULL, NULL, NULL),
(101109, 'TechnicalDataID.J5DWT', 1, 13000, 4010, NULL, 0, 0, 0, 'TechnicalDataID.J5DWT', 0, -1, 0, NULL, NULL, NULL),
(101110, 'TechnicalDataID.J5ToSiteVesselSpeed', 1, 44000, 26100, NULL, 0, 0, 0, 'TechnicalDataID.J5ToSiteVesselSpeed', 0, -1, 0, NULL, NULL, NULL),
(101111, 'TechnicalDataID.J5LandingPlacing', 1, 22000, 6030, NULL, 0, 0, 0, 'TechnicalDataID.J5LandingPlacing', 0, -1, 0, NULL, NULL, NULL),
(101112, 'TechnicalDataID.J5AccessLimitDeepWater', 1, 1000, 1000, NULL, 0, 0, 0, 'TechnicalDataID.J5AccessLimitDeepWater', 0, -1, 0, NULL, NULL, NULL),
(101113, 'TechnicalDataID.J5FrameCutStd', NULL, 0, 0, 'J5FrameCutStd', 0, 0, 0, 'TechnicalDataID.J5FrameCutStd', 0, -1, 0, NULL, NULL, NULL),
(101114, 'TechnicalDataID.J5FrameCutLong', 1, 0, 0, NULL, 0, 0, 0, 'TechnicalDataID.J5FrameCutLong', 0, -1, 0, NULL, NULL, NULL),
(101115, 'TechnicalDataID.J5FrameCutDeep', NULL, 0, 0, 'J5FrameCutDeep', 0, 0, 0, 'TechnicalDataID.J5FrameCutDeep', 0, -1, 0, NULL, NULL, NULL),
(101116, 'TechnicalDataID.J5FrameCutDeepLong', 1, 0, 0, NULL, 0, 0, 0, 'TechnicalDataID.J5FrameCutDeepLong', 0, -1, 0, NULL, NULL, NULL),
(101117, 'TechnicalDataID.J5DaysariseScrap', 1, 22000, 6030, NULL, 0, 0, 0, 'TechnicalDataID.J5DaysariseScrap', 0, -1, 0, NULL, NULL, NULL),
(101118, 'TechnicalDataID.J5LandingDiving', 1, 22000, 6030, NULL, 0, 0, 0, 'TechnicalDataID.J5LandingDiving', 0, -1, 0, NULL, NULL, NULL),
(101119, 'TechnicalDataID.J5DesignHoursPerTe_Float', 1, 31000, 13020, NULL, 0, 0, 0, 'TechnicalDataID.J5DesignHoursPerTe_Float', 0, -1, 0, NULL, NULL, NULL),
(101120, 'TechnicalDataID.J5DesignHoursPerTe_CutAndLift', 1, 31000, 13020, NULL, 0, 0, 0, 'TechnicalDataID.J5DesignHoursPerTe_CutAndLift', 0, -1, 0, NULL, NULL, NULL),
(101121, 'TechnicalDataID.J5ProjMgntHoursPerTe_Float', 1, 31000, 13020, NULL, 0, 0, 0, 'TechnicalDataID.J5ProjMgntHoursPerTe_Float', 0, -1, 0, NULL, NULL, NULL),
(101122, 'TechnicalDataID.J5ProjMgntHoursPerTe_CutAndLift', 1, 31000, 13020, NULL, 0, 0, 0, 'TechnicalDataID.J5ProjMgntHoursPerTe_CutAndLift', 0, -1, 0, NULL, NULL, NULL),
(101123, 'TopsideTechnicalSettings.ScrappedPiping', 1, 0, 0, NULL, 0, 0, 0, 'TopsideTechnicalSettings.ScrappedPiping', 0, -1, 0, NULL, NULL, NULL),
(101124, 'TopsideTechnicalSettings.PadeyeUnitWeight', 1, 13000, 4010, NULL, 0, 0, 0, 'TopsideTechnicalSettings.PadeyeUnitWeight', 0, -1, 0, NULL, NULL, NULL),
(101125, 'TopsideTechnicalSettings.PercentageBraceLift', 1, 0, 0, NULL, 0, 0, 0, 'TopsideTechnicalSettings.PercentageBraceLift', 0, -1, 0, NULL, NULL, NULL),
(101126, 'TopsideTechnicalSettings.PercentageSeafastening', 1, 0, 0, NULL, 0, 0, 0, 'TopsideTechnicalSettings.PercentageSeafastening', 0, -1, 0, NULL, NULL, NULL),
(101127, 'TopsideTechnicalSettings.MobDemobDaysFlush', 1, 24000, 6030, NULL, 0, 0, 0, 'TopsideTechnicalSettings.MobDemobDaysFlush', 0, -1, 0, NULL, NULL, NULL),
(101128, 'TopsideTechnicalSettings.ExtraMobDemobDaysInertProcess', 1, 24000, 6030, NULL, 0, 0, 0, 'TopsideTechnicalSettings.ExtraMobDemobDaysInertProcess', 0, -1, 0, NULL, NULL, NULL),
(101129, 'TopsideTechnicalSettings.DSVUtilisation', 1, 0, 0, NULL, 0, 0, 0, 'TopsideTechnicalSettings.DSVUtilisation', 0, -1, 0, NULL, NULL, NULL),
(101130, 'TopsideTechnicalSettings.MobDemobOverlap', 1, 0, 0, NULL, 0, 0, 0, 'TopsideTechnicalSettings.MobDemobOverlap', 0, -1, 0, NULL, NULL, NULL),
(101131, 'TopsideTechnicalSettings.ExtraMobDemobDaysDSV', 1, 24000, 6030, NULL, 0, 0, 0, 'TopsideTechnicalSettings.ExtraMobDemobDaysDSV', 0, -1, 0, NULL, NULL, NULL),
(101132, 'TopsideTechnicalSettings.ExtraMobDemobDaysSV', 1, 24000, 6030, NULL, 0, 0, 0, 'TopsideTechnicalSettings.ExtraMobDemobDaysSV', 0, -1, 0, NULL, NULL, NULL),
(101133, 'TopsideTechnicalSettings.ExtraMobDemobDaysTanker', 1, 24000, 6030, NULL, 0, 0, 0, 'TopsideTechnicalSettings.ExtraMobDemobDaysTanker', 0, -1, 0, NULL, NULL, NULL),
(101134, 'TopsideTechnicalSettings.ExtraMobDemobDaysCrane', 1, 24000, 6030, NULL, 0, 0, 0, 'TopsideTechnicalSettings.ExtraMobDemobDaysCrane', 0, -1, 0, NULL, NULL, NULL),
(101135, 'TopsideTechnicalSettings.CraneDayRate', 1, 24000, 6030, NULL, 0, 0, 0, 'TopsideTechnicalSettings.CraneDayRate', 0, -1, 0, NULL, NULL, NULL),
(101136, 'TopsideTechnicalSettings.VesselSpeedNauticalMilesDay', 1, 44000, 26100, NULL, 0, 0, 0, 'TopsideTechnicalSettings.VesselSpeedNauticalMilesDay', 0, -1, 0, NULL, NULL, NULL),
(101137, 'TopsideTechnicalSettings.BargeCarryingCapacity', 1, 13000, 4010, NULL, 0, 0, 0, 'TopsideTechnicalSettings.BargeCarryingCapacity', 0, -1, 0, NULL, NULL, NULL),
(101138, 'TopsideTechnicalSettings.BargeLoadingTime', 1, 22000, 6030, NULL, 0, 0, 0, 'TopsideTechnicalSettings.BargeLoadingTime', 0, -1, 0, NULL, NULL, NULL),
(101139, 'TopsideTechnicalSettings.ExtraMobDemobDaysBarge', 1, 22000, 6030, NULL, 0, 0, 0, 'TopsideTechnicalSettings.ExtraMobDemobDaysBarge', 0, -1, 0, NULL, NULL, NULL),
(101140, 'TopsideTechnicalSettings.ExtraMobDemobDaysTowingVessel', 1, 22000, 6030, NULL, 0, 0, 0, 'TopsideTechnicalSettings.ExtraMobDemobDaysTowingVessel', 0, -1, 0, NULL, NULL, NULL),
(101141, 'TopsideTechnicalSettings.UnitRateManHoursDesign', 1, 31000, 13020, NULL, 0, 0, 0, 'TopsideTechnicalSettings.UnitRateManHoursDesign', 0, -1, 0, NULL, NULL, NULL),
(101142, 'TopsideTechnicalSettings.UnitRateManHoursProjectManagement', 1, 31000, 13020, NULL, 0, 0, 0, 'TopsideTechnicalSettings.UnitRateManHoursProjectManagement', 0, -1, 0, NULL, NULL, NULL),
(101158, 'TopsideCostSettings.CostCraneDayRate', 1, 0, 0, NULL, 0, 0, 0, 'TopsideCostSettings.CostCraneDayRate', 0, -1, 0, NULL, NULL, NULL),
(101212, 'TechnicalDataItems.ExtremeSeaDesign', 0, 0, 0, NULL, 0, 0, 0, 'TechnicalDataItems.ExtremeSeaDesign', 0, -1, 0, NULL, NULL, NULL),
(101213, 'TechnicalDataItems.MarineUpgrade', 1, 13000, 4010, NULL, 0, 0, 0, 'TechnicalDataItems.MarineUpgrade', 0, -1, 0, NULL, NULL, NULL),
(101214, 'TechnicalDataItems.DrillingWorkoverUpgrade', 1, 13000, 4010, NULL, 0, 0, 0, 'TechnicalDataItems.DrillingWorkoverUpgrade', 0, -1, 0, NULL, NULL, NULL),
(101215, 'TechnicalDataItems.DrillingOnlyWorkoverUpgrade', 1, 13000, 4010, NULL, 0, 0, 0, 'TechnicalDataItems.DrillingOnlyWorkoverUpgrade', 0, -1, 0, NULL, NULL, NULL),
(101216, 'TechnicalDataItems.SeaTrials', 1, 22000, 6030, NULL, 0, 0, 0, 'TechnicalDataItems.SeaTrials', 0, -1, 0, NULL, NULL, NULL),
(101217, 'TechnicalDataItems.StripOutDrilling', 1, 13000, 4010, NULL, 0, 0, 0, 'TechnicalDataItems.StripOutDrilling', 0, -1, 0, NULL, NULL, NULL),
(101218, 'TechnicalDataItems.StripOutDrillingAdaption', 1, 13000, 4010, NULL, 0, 0, 0, 'TechnicalDataItems.StripOutDrillingAdaption', 0, -1, 0, NULL, NULL, NULL),
(101219, 'TechnicalDataItems.TransportTimeMsvMobDemob', 1, 22000, 6030, NULL, 0, 0, 0, 'TechnicalDataItems.TransportTimeMsvMobDemob', 0, -1, 0, NULL, NULL, NULL),
(101220, 'TechnicalDataItems.TransportTimeLageAhtsMobDemob', 1, 22000, 6030, NULL, 0, 0, 0, 'TechnicalDataItems.TransportTimeLageAhtsMobDemob', 0, -1, 0, NULL, NULL, NULL),
(101221, 'TechnicalDataItems.SemisubConvertDesignTimePerTeBuoyancy', 1, 22000, 6030, NULL, 0, 0, 0, 'TechnicalDataItems.SemisubConvertDesignTimePerTeBuoyancy', 0, -1, 0, NULL, NULL, NULL),
(101222, 'TechnicalDataItems.SemisubConvertProjManTimePerTeBuoyancy', 1, 22000, 6030, NULL, 0, 0, 0, 'TechnicalDataItems.SemisubConvertProjManTimePerTeBuoyancy', 0, -1, 0, NULL, NULL, NULL),
(101223, 'PipelineStationCivilsDataItems.UtilityFuelGasItem', 1, 95000, 63010, NULL, 0, 0, 0, 'PipelineStationCivilsDataItems.UtilityFuelGasItem', 0, -1, 0, NULL, NULL, NULL),
(101224, 'PipelineStationCivilsDataItems.UtilityReliefFlareItem', 1, 95000, 63010, NULL, 0, 0, 0, 'PipelineStationCivilsDataItems.UtilityReliefFlareItem', 0, -1, 0, NULL, NULL, NULL),
(101225, 'PipelineStationCivilsDataItems.UtilityClosedDrainItem', 1, 95000, 63010, NULL, 0, 0, 0, 'PipelineStationCivilsDataItems.UtilityClosedDrainItem', 0, -1, 0, NULL, NULL, NULL),
(101226, 'PipelineStationCivilsDataItems.UtilityOpenDrainItem', 1, 95000, 63010, NULL, 0, 0, 0, 'PipelineStationCivilsDataItems.UtilityOpenDrainItem', 0, -1, 0, NULL, NULL, NULL),
(101227, 'PipelineStationCivilsDataItems.UtilityInstAndPlantAirItem', 1, 95000, 63010, NULL, 0, 0, 0, 'PipelineStationCivilsDataItems.UtilityInstAndPlantAirItem', 0, -1, 0, NULL, NULL, NULL),
(101228, 'PipelineStationCivilsDataItems.UtilityDieselStorageItem', 1, 95000, 63010, NULL, 0, 0, 0, 'PipelineStationCivilsDataItems.UtilityDieselStorageItem', 0, -1, 0, NULL, NULL, NULL),
(101229, 'PipelineDataItems.SkidArea', NULL, 0, 0, 'PipelineColumnNames', 0, 0, 0, 'PipelineDataItems.SkidArea', 0, -1, 0, NULL, NULL, NULL),
(101230, 'TechRegionalItem.PlantCivilFencedInventoryStorage', 1, 0, 0, NULL, 0, 0, 0, 'TechRegionalItem.PlantCivilFencedInventoryStorage', 0, -1, 0, NULL, NULL, NULL),
(101231, 'TechRegionalItem.PlantCivilUnfencedFacilitiesArea', 1, 0, 0, NULL, 0, 0, 0, 'TechRegionalItem.PlantCivilUnfencedFacilitiesArea', 0, -1, 0, NULL, NULL, NULL),
(101232, 'TechRegionalItem.PlantCivilVehicularAccessArea', 1, 0, 0, NULL, 0, 0, 0, 'TechRegionalItem.PlantCivilVehicularAccessArea', 0, -1, 0, NULL, NULL, NULL),
(101233, 'TechRegionalItem.PlantCivilBuildingsArea', 1, 0, 0, NULL, 0, 0, 0, 'TechRegionalItem.PlantCivilBuildingsArea', 0, -1, 0, NULL, NULL, NULL),
(102044, 'TabSSMPPDesProjMan.tblDesProjMan', NULL, 0, 0, 'TabSSMPPDesProjMan', 0, 0, 0, 'TabSSMPPDesProjMan.tblDesProjMan', 0, -1, 0, NULL, NULL, NULL),
(102053, 'TabSSMPPStation.tblSSMPPStationWeightList', NULL, 0, 0, 'TabSSMPPStation', 0, 0, 0, 'TabSSMPPStation.tblSSMPPStationWeightList', 0, -1, 0, NULL, NULL, NULL),
(102055, 'TabSSMPPStation.tblSubseaControlModuleWeight', 1, 13000, 4010, NULL, 0, 0, 0, 'TabSSMPPStation.tblSubseaControlModuleWeight', 0, -1, 0, NULL, NULL, NULL),
(102058, 'TabSSMPPStructure.tblPilesWeight', NULL, 0, 0, 'TabSSMPPStructure', 0, 0, 0, 'TabSSMPPStructure.tblPilesWeight', 0, -1, 0, NULL, NULL, NULL),
(102063, 'TabSSTXMPPPowerSupply.tblSuppliesWeightList', NULL, 0, 0, 'TabSSTXMPPPowerSupply', 0, 0, 0, 'TabSSTXMPPPowerSupply.tblSuppliesWeightList', 0, -1, 0, NULL, NULL, NULL),
(102070, 'TabTXPrimaryIntegratedLW.JacketLiteTopMetaJacketLiteTopG_te', NULL, 0, 0, 'TabTXPrimaryIntegratedLW', 0, 0, 0, 'TabTXPrimaryIntegratedLW.JacketLiteTopMetaJacketLiteTopG_te', 0, -1, 0, NULL, NULL, NULL),
(102074, 'TabTXPrimaryIntegratedLW.MetaIntegratedG_te', NULL, 0, 0, 'TabTXPrimaryIntegratedLW', 0, 0, 0, 'TabTXPrimaryIntegratedLW.MetaIntegratedG_te', 0, -1, 0, NULL, NULL, NULL),
(102084, 'TabTXPrimaryModular.ModularTotalG_te', NULL, 0, 0, 'TabTXPrimaryModular', 0, 0, 0, 'TabTXPrimaryModular.ModularTotalG_te', 0, -1, 0, NULL, NULL, NULL),
(102087, 'TabTXPrimaryPau.ModuleFrameH_te', NULL, 0, 0, 'TabTXPrimaryPau', 0, 0, 0, 'TabTXPrimaryPau.ModuleFrameH_te', 0, -1, 0, NULL, NULL, NULL),
(102094, 'TabTXPrimarySteelHpHtFactors.TotalEbAndSEcB', NULL, 0, 0, 'TabTXPrimarySteelHpHtFactors', 0, 0, 0, 'TabTXPrimarySteelHpHtFactors.TotalEbAndSEcB', 0, -1, 0, NULL, NULL, NULL),
(102097, 'TabTXSecondaryIntegratedMeta.Eocwkge', NULL, 0, 0, 'TabTXSecondaryIntegrated', 0, 0, 0, 'TabTXSecondaryIntegratedMeta.Eocwkge', 0, -1, 0, NULL, NULL, NULL),
(102100, 'TabTXSecondaryModular.Eocwkge', NULL, 0, 0, 'TabTXSecondaryModular', 0, 0, 0, 'TabTXSecondaryModular.Eocwkge', 0, -1, 0, NULL, NULL, NULL),
(102103, 'TabTXSecondaryPau.EocwkgeModuleFrame', NULL, 0, 0, 'TabTXSecondaryPau', 0, 0, 0, 'TabTXSecondaryPau.EocwkgeModuleFrame', 0, -1, 0, NULL, NULL, NULL),
(102113, 'tabSEDesignMgmt.tableNumber', NULL, 0, 0, 'tabSEDesignMgmt', 0, 0, 0, 'tabSEDesignMgmt.tableNumber', 0, -1, 0, NULL, NULL, NULL),
(102114, 'tabSEProjManTime.tableNumber', NULL, 0, 0, 'tabSEProjManTime', 0, 0, 0, 'tabSEProjManTime.tableNumber', 0, -1, 0, NULL, NULL, NULL),
(102760, 'PFControlAndCommunicationsTables.ManifoldMassBLC', NULL, 0, 0, 'tblPFManifoldMassBLC', 0, 0, 0, 'PFControlAndCommunicationsTables.ManifoldMassBLC', 0, -1, 0, NULL, NULL, NULL),
(102761, 'PFControlAndCommunicationsTables.ManifoldMassCCS', NULL, 0, 0, 'tblPFManifoldMassBLC', 0, 0, 0, 'PFControlAndCommunicationsTables.ManifoldMassCCS', 0, -1, 0, NULL, NULL, NULL),
(102762, 'PFControlAndCommunicationsTables.ManifoldMassDCS', NULL, 0, 0, 'tblPFManifoldMassBLC', 0, 0, 0, 'PFControlAndCommunicationsTables.ManifoldMassDCS', 0, -1, 0, NULL, NULL, NULL),
(102763, 'PFControlAndCommunicationsTables.ProdStationMassBLC', NULL, 0, 0, 'tblPFManifoldMassBLC', 0, 0, 0, 'PFControlAndCommunicationsTables.ProdStationMassBLC', 0, -1, 0, NULL, NULL, NULL),
(102764, 'PFControlAndCommunicationsTables.ProdStationMassCCS', NULL, 0, 0, 'tblPFManifoldMassBLC', 0, 0, 0, 'PFControlAndCommunicationsTables.ProdStationMassCCS', 0, -1, 0, NULL, NULL, NULL),
(102765, 'PFControlAndCommunicationsTables.ProdStationMassDCS', NULL, 0, 0, 'tblPFManifoldMassBLC', 0, 0, 0, 'PFControlAndCommunicationsTables.ProdStationMassDCS', 0, -1, 0, NULL, NULL, NULL),
(102766, 'TablPFCommunicationMass.MicrowaveAndCommunications_kg', 1, 13000, 4000, NULL, 0, 0, 0, 'TablPFCommunicationMass.MicrowaveAndCommunications_kg', 0, -1, 0, NULL, NULL, NULL),
(102767, 'TablPFCommunicationMass.CCSAndOTEL_kg', 1, 13000, 4000, NULL, 0, 0, 0, 'TablPFCommunicationMass.CCSAndOTEL_kg', 0, -1, 0, NULL, NULL, NULL),
(102768, 'TablPFCommunicationMass.MicrowaveUnitWithoutAntennaAndDish_kg', 1, 13000, 4000, NULL, 0, 0, 0, 'TablPFCommunicationMass.MicrowaveUnitWithoutAntennaAndDish_kg', 0, -1, 0, NULL, NULL, NULL),
(102769, 'TablPFCommunicationMass.MicrowaveUnit_kg', 1, 13000, 4000, NULL, 0, 0, 0, 'TablPFCommunicationMass.MicrowaveUnit_kg', 0, -1, 0, NULL, NULL, NULL),
(102770, 'TablPFCommunicationMass.AntennaAndDish_kg', 1, 13000, 4000, NULL, 0, 0, 0, 'TablPFCommunicationMass.AntennaAndDish_kg', 0, -1, 0, NULL, NULL, NULL),
(102771, 'TablPFCommunicationMass.SatelliteUnit_kg', 1, 13000, 4000, NULL, 0, 0, 0, 'TablPFCommunicationMass.SatelliteUnit_kg', 0, -1, 0, NULL, NULL, NULL),
(440001, 'DataItem440001', 1, 0, 0, NULL, 0, 0, 0, 'DataItem440001', 0, -1, 0, NULL, NULL, NULL),
(440011, 'DataItem440011', NULL, 0, 0, 'TabCommsControlWeight', 0, 0, 0, 'DataItem440011', 0, -1, 0, NULL, NULL, NULL),
(440087, 'TabTXWellheadXmas.TX_PressureRating', NULL, 0, 0, 'TabTXWellheadXmas', 0, 0, 0, 'TabTXWellheadXmas.TX_PressureRating', 0, -1, 0, NULL, NULL, NULL),
(479601, 'DataItem479601', 1, 13000, 4010, NULL, 0, 0, 0, 'DataItem479601', 0, -1, 0, NULL, NULL, NULL),
(504200, 'tblPFSchedule.Manhours', NULL, 0, 0, 'tblPFSchedule', 0, 0, 0, 'tblPFSchedule.Manhours', 0, -1, 0, NULL, NULL, NULL),
(614000, 'DataItem614000', NULL, 0, 0, 'TabTFControlCommPowerDemand', 0, 0, 0, 'DataItem614000', 0, -1, 0, NULL, NULL, NULL),
(622420, 'PFControlAndCommunicationsTables.PowerDemand', NULL, 0, 0, 'TabPRControlCommPowerDemand', 0, 0, 0, 'PFControlAndCommunicationsTables.PowerDemand', 0, -1, 0, NULL, NULL, NULL),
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
(20101301, 'DataItem20101301', 0, 0, 0, NULL, 0, 0, 0, 'DataItem20101301', 0, -1, 0, NULL, NULL, NULL),
(20101501, 'DataItem20101501', 0, 0, 0, NULL, 0, 0, 0, 'DataItem20101501', 0, -1, 0, NULL, NULL, NULL),
(20101601, 'DataItem20101601', 0, 0, 0, NULL, 0, 0, 0, 'DataItem20101601', 0, -1, 0, NULL, NULL, NULL),
(20211501, 'DataItem20211501', 1, 92000, 60020, NULL, 0, 0, 0, 'DataItem20211501', 0, -1, 0, NULL, NULL, NULL),
(20211601, 'DataItem20211601', 1, 92000, 60020, NULL, 0, 0, 0, 'DataItem20211601', 0, -1, 0, NULL, NULL, NULL),
(20211701, 'DataItem20211701', 1, 92000, 60020, NULL, 0, 0, 0, 'DataItem20211701', 0, -1, 0, NULL, NULL, NULL),
(20211801, 'DataItem20211801', 1, 92000, 60020, NULL, 0, 0, 0, 'DataItem20211801', 0, -1, 0, NULL, NULL, NULL),
(20211901, 'DataItem20211901', 1, 92000, 60020, NULL, 0, 0, 0, 'DataItem20211901', 0, -1, 0, NULL, NULL, NULL),
(20212001, 'DataItem20212001', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20212001', 0, -1, 0, NULL, NULL, NULL),
(20212101, 'DataItem20212101', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20212101', 0, -1, 0, NULL, NULL, NULL),
(20212201, 'DataItem20212201', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20212201', 0, -1, 0, NULL, NULL, NULL),
(20212301, 'DataItem20212301', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20212301', 0, -1, 0, NULL, NULL, NULL),
(20212401, 'DataItem20212401', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20212401', 0, -1, 0, NULL, NULL, NULL),
(20213001, 'DataItem20213001', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20213001', 0, -1, 0, NULL, NULL, NULL),
(20213101, 'DataItem20213101', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20213101', 0, -1, 0, NULL, NULL, NULL),
(20213201, 'DataItem20213201', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20213201', 0, -1, 0, NULL, NULL, NULL),
(20213301, 'DataItem20213301', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20213301', 0, -1, 0, NULL, NULL, NULL),
(20213401, 'DataItem20213401', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20213401', 0, -1, 0, NULL, NULL, NULL),
(20213501, 'DataItem20213501', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20213501', 0, -1, 0, NULL, NULL, NULL),
(20213601, 'DataItem20213601', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20213601', 0, -1, 0, NULL, NULL, NULL),
(20213701, 'DataItem20213701', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20213701', 0, -1, 0, NULL, NULL, NULL),
(20213801, 'DataItem20213801', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20213801', 0, -1, 0, NULL, NULL, NULL),
(20213901, 'DataItem20213901', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20213901', 0, -1, 0, NULL, NULL, NULL),
(20214001, 'DataItem20214001', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20214001', 0, -1, 0, NULL, NULL, NULL),
(20214101, 'DataItem20214101', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20214101', 0, -1, 0, NULL, NULL, NULL),
(20214201, 'DataItem20214201', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20214201', 0, -1, 0, NULL, NULL, NULL),
(20214301, 'DataItem20214301', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20214301', 0, -1, 0, NULL, NULL, NULL),
(20214401, 'DataItem20214401', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20214401', 0, -1, 0, NULL, NULL, NULL),
(20216501, 'DataItem20216501', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20216501', 0, -1, 0, NULL, NULL, NULL),
(20216601, 'DataItem20216601', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20216601', 0, -1, 0, NULL, NULL, NULL),
(20216701, 'DataItem20216701', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20216701', 0, -1, 0, NULL, NULL, NULL),
(20216801, 'DataItem20216801', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20216801', 0, -1, 0, NULL, NULL, NULL),
(20216901, 'DataItem20216901', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20216901', 0, -1, 0, NULL, NULL, NULL),
(20217001, 'DataItem20217001', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20217001', 0, -1, 0, NULL, NULL, NULL),
(20217101, 'DataItem20217101', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20217101', 0, -1, 0, NULL, NULL, NULL),
(20217201, 'DataItem20217201', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20217201', 0, -1, 0, NULL, NULL, NULL),
(20217301, 'DataItem20217301', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20217301', 0, -1, 0, NULL, NULL, NULL),
(20217401, 'DataItem20217401', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20217401', 0, -1, 0, NULL, NULL, NULL),
(20221001, 'DataItem20221001', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20221001', 0, -1, 0, NULL, NULL, NULL),
(20221101, 'DataItem20221101', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20221101', 0, -1, 0, NULL, NULL, NULL),
(20221201, 'DataItem20221201', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20221201', 0, -1, 0, NULL, NULL, NULL),
(20221301, 'DataItem20221301', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20221301', 0, -1, 0, NULL, NULL, NULL),
(20221401, 'DataItem20221401', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20221401', 0, -1, 0, NULL, NULL, NULL),
(20221501, 'DataItem20221501', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20221501', 0, -1, 0, NULL, NULL, NULL),
(20221601, 'DataItem20221601', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20221601', 0, -1, 0, NULL, NULL, NULL),
(20221701, 'DataItem20221701', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20221701', 0, -1, 0, NULL, NULL, NULL),
(20221801, 'DataItem20221801', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20221801', 0, -1, 0, NULL, NULL, NULL),
(20221901, 'DataItem20221901', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20221901', 0, -1, 0, NULL, NULL, NULL),
(20222001, 'DataItem20222001', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20222001', 0, -1, 0, NULL, NULL, NULL),
(20222101, 'DataItem20222101', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20222101', 0, -1, 0, NULL, NULL, NULL),
(20222201, 'DataItem20222201', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20222201', 0, -1, 0, NULL, NULL, NULL),
(20222301, 'DataItem20222301', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20222301', 0, -1, 0, NULL, NULL, NULL),
(20222401, 'DataItem20222401', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20222401', 0, -1, 0, NULL, NULL, NULL),
(20226001, 'DataItem20226001', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20226001', 0, -1, 0, NULL, NULL, NULL),
(20226101, 'DataItem20226101', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20226101', 0, -1, 0, NULL, NULL, NULL),
(20226201, 'DataItem20226201', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20226201', 0, -1, 0, NULL, NULL, NULL),
(20226301, 'DataItem20226301', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20226301', 0, -1, 0, NULL, NULL, NULL),
(20226401, 'DataItem20226401', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20226401', 0, -1, 0, NULL, NULL, NULL),
(20226501, 'DataItem20226501', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20226501', 0, -1, 0, NULL, NULL, NULL),
(20226601, 'DataItem20226601', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20226601', 0, -1, 0, NULL, NULL, NULL),
(20226701, 'DataItem20226701', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20226701', 0, -1, 0, NULL, NULL, NULL),
(20226801, 'DataItem20226801', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20226801', 0, -1, 0, NULL, NULL, NULL),
(20226901, 'DataItem20226901', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20226901', 0, -1, 0, NULL, NULL, NULL),
(20227001, 'DataItem20227001', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20227001', 0, -1, 0, NULL, NULL, NULL),
(20227101, 'DataItem20227101', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20227101', 0, -1, 0, NULL, NULL, NULL),
(20227201, 'DataItem20227201', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20227201', 0, -1, 0, NULL, NULL, NULL),
(20227301, 'DataItem20227301', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20227301', 0, -1, 0, NULL, NULL, NULL),
(20227401, 'DataItem20227401', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20227401', 0, -1, 0, NULL, NULL, NULL),
(20227501, 'DataItem20227501', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20227501', 0, -1, 0, NULL, NULL, NULL),
(20227601, 'DataItem20227601', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20227601', 0, -1, 0, NULL, NULL, NULL),
(20227701, 'DataItem20227701', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20227701', 0, -1, 0, NULL, NULL, NULL),
(20227801, 'DataItem20227801', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20227801', 0, -1, 0, NULL, NULL, NULL),
(20227901, 'DataItem20227901', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20227901', 0, -1, 0, NULL, NULL, NULL),
(20228001, 'DataItem20228001', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20228001', 0, -1, 0, NULL, NULL, NULL),
(20228101, 'DataItem20228101', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20228101', 0, -1, 0, NULL, NULL, NULL),
(20228201, 'DataItem20228201', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20228201', 0, -1, 0, NULL, NULL, NULL),
(20228301, 'DataItem20228301', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20228301', 0, -1, 0, NULL, NULL, NULL),
(20228401, 'DataItem20228401', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20228401', 0, -1, 0, NULL, NULL, NULL),
(20228501, 'DataItem20228501', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20228501', 0, -1, 0, NULL, NULL, NULL),
(20228601, 'DataItem20228601', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20228601', 0, -1, 0, NULL, NULL, NULL),
(20228701, 'DataItem20228701', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20228701', 0, -1, 0, NULL, NULL, NULL),
(20228801, 'DataItem20228801', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20228801', 0, -1, 0, NULL, NULL, NULL),
(20228901, 'DataItem20228901', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20228901', 0, -1, 0, NULL, NULL, NULL),
(20229001, 'DataItem20229001', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20229001', 0, -1, 0, NULL, NULL, NULL),
(20229101, 'DataItem20229101', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20229101', 0, -1, 0, NULL, NULL, NULL),
(20229201, 'DataItem20229201', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20229201', 0, -1, 0, NULL, NULL, NULL),
(20229301, 'DataItem20229301', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20229301', 0, -1, 0, NULL, NULL, NULL),
(20229401, 'DataItem20229401', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20229401', 0, -1, 0, NULL, NULL, NULL),
(20229501, 'DataItem20229501', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20229501', 0, -1, 0, NULL, NULL, NULL),
(20229601, 'DataItem20229601', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20229601', 0, -1, 0, NULL, NULL, NULL),
(20229701, 'DataItem20229701', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20229701', 0, -1, 0, NULL, NULL, NULL),
(20229801, 'DataItem20229801', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20229801', 0, -1, 0, NULL, NULL, NULL),
(20229901, 'DataItem20229901', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20229901', 0, -1, 0, NULL, NULL, NULL),
(20230001, 'DataItem20230001', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20230001', 0, -1, 0, NULL, NULL, NULL),
(20230101, 'DataItem20230101', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20230101', 0, -1, 0, NULL, NULL, NULL),
(20230201, 'DataItem20230201', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20230201', 0, -1, 0, NULL, NULL, NULL),
(20230301, 'DataItem20230301', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20230301', 0, -1, 0, NULL, NULL, NULL),
(20230401, 'DataItem20230401', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20230401', 0, -1, 0, NULL, NULL, NULL),
(20230501, 'DataItem20230501', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20230501', 0, -1, 0, NULL, NULL, NULL),
(20230601, 'DataItem20230601', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20230601', 0, -1, 0, NULL, NULL, NULL),
(20230701, 'DataItem20230701', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20230701', 0, -1, 0, NULL, NULL, NULL),
(20230801, 'DataItem20230801', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20230801', 0, -1, 0, NULL, NULL, NULL),
(20230901, 'DataItem20230901', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20230901', 0, -1, 0, NULL, NULL, NULL),
(20231001, 'DataItem20231001', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20231001', 0, -1, 0, NULL, NULL, NULL),
(20231101, 'DataItem20231101', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20231101', 0, -1, 0, NULL, NULL, NULL),
(20231201, 'DataItem20231201', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20231201', 0, -1, 0, NULL, NULL, NULL),
(20231301, 'DataItem20231301', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20231301', 0, -1, 0, NULL, NULL, NULL),
(20231401, 'DataItem20231401', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20231401', 0, -1, 0, NULL, NULL, NULL),
(20232001, 'DataItem20232001', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20232001', 0, -1, 0, NULL, NULL, NULL),
(20232101, 'DataItem20232101', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20232101', 0, -1, 0, NULL, NULL, NULL),
(20232201, 'DataItem20232201', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20232201', 0, -1, 0, NULL, NULL, NULL),
(20232301, 'DataItem20232301', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20232301', 0, -1, 0, NULL, NULL, NULL),
(20232401, 'DataItem20232401', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20232401', 0, -1, 0, NULL, NULL, NULL),
(20232501, 'DataItem20232501', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20232501', 0, -1, 0, NULL, NULL, NULL),
(20232601, 'DataItem20232601', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20232601', 0, -1, 0, NULL, NULL, NULL),
(20232701, 'DataItem20232701', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20232701', 0, -1, 0, NULL, NULL, NULL),
(20232801, 'DataItem20232801', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20232801', 0, -1, 0, NULL, NULL, NULL),
(20232901, 'DataItem20232901', 1, 0, 0, NULL, 0, 0, 0, 'DataItem20232901', 0, -1, 0, NULL, NULL, NULL),
(23102601, 'DataItem23102601', 0, 0, 0, NULL, 0, 0, 0, 'DataItem23102601', 0, -1, 0, NULL, NULL, NULL),
(23102701, 'DataItem23102701', 0, 0, 0, NULL, 0, 0, 0, 'DataItem23102701', 0, -1, 0, NULL, NULL, NULL),
(24101401, 'DataItem24101401', 0, 0, 0, NULL, 0, 0, 0, 'DataItem24101401', 0, -1, 0, NULL, NULL, NULL),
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
(25109301, 'DataItem25109301', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25109301', 0, -1, 0, NULL, NULL, NULL),
(25109401, 'DataItem25109401', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25109401', 0, -1, 0, NULL, NULL, NULL),
(25109501, 'DataItem25109501', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25109501', 0, -1, 0, NULL, NULL, NULL),
(25109601, 'DataItem25109601', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25109601', 0, -1, 0, NULL, NULL, NULL),
(25109701, 'DataItem25109701', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25109701', 0, -1, 0, NULL, NULL, NULL),
(25109801, 'DataItem25109801', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25109801', 0, -1, 0, NULL, NULL, NULL),
(25109901, 'DataItem25109901', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25109901', 0, -1, 0, NULL, NULL, NULL),
(25110001, 'DataItem25110001', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25110001', 0, -1, 0, NULL, NULL, NULL),
(25110101, 'DataItem25110101', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25110101', 0, -1, 0, NULL, NULL, NULL),
(25110201, 'DataItem25110201', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25110201', 0, -1, 0, NULL, NULL, NULL),
(25110301, 'DataItem25110301', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25110301', 0, -1, 0, NULL, NULL, NULL),
(25110401, 'DataItem25110401', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25110401', 0, -1, 0, NULL, NULL, NULL),
(25110501, 'DataItem25110501', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25110501', 0, -1, 0, NULL, NULL, NULL),
(25110601, 'DataItem25110601', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25110601', 0, -1, 0, NULL, NULL, NULL),
(25110701, 'DataItem25110701', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25110701', 0, -1, 0, NULL, NULL, NULL),
(25110801, 'DataItem25110801', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25110801', 0, -1, 0, NULL, NULL, NULL),
(25110901, 'DataItem25110901', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25110901', 0, -1, 0, NULL, NULL, NULL),
(25111001, 'DataItem25111001', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25111001', 0, -1, 0, NULL, NULL, NULL),
(25111101, 'DataItem25111101', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25111101', 0, -1, 0, NULL, NULL, NULL),
(25111201, 'DataItem25111201', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25111201', 0, -1, 0, NULL, NULL, NULL),
(25111301, 'DataItem25111301', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25111301', 0, -1, 0, NULL, NULL, NULL),
(25111401, 'DataItem25111401', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25111401', 0, -1, 0, NULL, NULL, NULL),
(25111501, 'DataItem25111501', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25111501', 0, -1, 0, NULL, NULL, NULL),
(25111601, 'DataItem25111601', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25111601', 0, -1, 0, NULL, NULL, NULL),
(25111701, 'DataItem25111701', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25111701', 0, -1, 0, NULL, NULL, NULL),
(25111801, 'DataItem25111801', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25111801', 0, -1, 0, NULL, NULL, NULL),
(25111901, 'DataItem25111901', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25111901', 0, -1, 0, NULL, NULL, NULL),
(25112001, 'DataItem25112001', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25112001', 0, -1, 0, NULL, NULL, NULL),
(25112101, 'DataItem25112101', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25112101', 0, -1, 0, NULL, NULL, NULL),
(25112201, 'DataItem25112201', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25112201', 0, -1, 0, NULL, NULL, NULL),
(25112301, 'DataItem25112301', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25112301', 0, -1, 0, NULL, NULL, NULL),
(25112401, 'DataItem25112401', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25112401', 0, -1, 0, NULL, NULL, NULL),
(25112501, 'DataItem25112501', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25112501', 0, -1, 0, NULL, NULL, NULL),
(25112601, 'DataItem25112601', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25112601', 0, -1, 0, NULL, NULL, NULL),
(25112701, 'DataItem25112701', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25112701', 0, -1, 0, NULL, NULL, NULL),
(25112801, 'DataItem25112801', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25112801', 0, -1, 0, NULL, NULL, NULL),
(25112901, 'DataItem25112901', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25112901', 0, -1, 0, NULL, NULL, NULL),
(25113001, 'DataItem25113001', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25113001', 0, -1, 0, NULL, NULL, NULL),
(25113101, 'DataItem25113101', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25113101', 0, -1, 0, NULL, NULL, NULL),
(25113201, 'DataItem25113201', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25113201', 0, -1, 0, NULL, NULL, NULL),
(25113301, 'DataItem25113301', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25113301', 0, -1, 0, NULL, NULL, NULL),
(25113401, 'DataItem25113401', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25113401', 0, -1, 0, NULL, NULL, NULL),
(25113411, 'DataItem25113411', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25113411', 0, -1, 0, NULL, NULL, NULL),
(25113421, 'DataItem25113421', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25113421', 0, -1, 0, NULL, NULL, NULL),
(25113431, 'DataItem25113431', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25113431', 0, -1, 0, NULL, NULL, NULL),
(25113441, 'DataItem25113441', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25113441', 0, -1, 0, NULL, NULL, NULL),
(25113451, 'DataItem25113451', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25113451', 0, -1, 0, NULL, NULL, NULL),
(25113461, 'DataItem25113461', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25113461', 0, -1, 0, NULL, NULL, NULL),
(25113471, 'DataItem25113471', 1, 1000, 1010, NULL, 0, 0, 0, 'DataItem25113471', 0, -1, 0, NULL, NULL, NULL),
(25114601, 'DataItem25114601', 1, 0, 0, NULL, 0, 0, 0, 'DataItem25114601', 0, -1, 0, NULL, NULL, NULL),
(25114701, 'DataItem25114701', 1, 0, 0, NULL, 0, 0, 0, 'DataItem25114701', 0, -1, 0, NULL, NULL, NULL),
(25114801, 'DataItem25114801', 1, 0, 0, NULL, 0, 0, 0, 'DataItem25114801', 0, -1, 0, NULL, NULL, NULL),
(27003101, 'DataItem27003101', 1, 0, 0, NULL, 0, 0, 0, 'DataItem27003101', 0, -1, 0, NULL, NULL, NULL),
(30102201, 'DataItem30102201', 1, 13000, 4010, NULL, 0, 0, 0, 'DataItem30102201', 0, -1, 0, NULL, NULL, NULL),
(30102301, 'DataItem30102301', 1, 13000, 4010, NULL, 0, 0, 0, 'DataItem30102301', 0, -1, 0, NULL, NULL, NULL),
(30102401, 'DataItem30102401', 1, 13000, 4010, NULL, 0, 0, 0, 'DataItem30102401', 0, -1, 0, NULL, NULL, NULL),
(30102501, 'DataItem30102501', 1, 13000, 4010, NULL, 0, 0, 0, 'DataItem30102501', 0, -1, 0, NULL, NULL, NULL),
(30102601, 'DataItem30102601', 1, 13000, 4010, NULL, 0, 0, 0, 'DataItem30102601', 0, -1, 0, NULL, NULL, NULL),
(30102701, 'DataItem30102701', 1, 13000, 4010, NULL, 0, 0, 0, 'DataItem30102701', 0, -1, 0, NULL, NULL, NULL),
(30102801, 'DataItem30102801', 1, 13000, 4010, NULL, 0, 0, 0, 'DataItem30102801', 0, -1, 0, NULL, NULL, NULL),
(30102901, 'DataItem30102901', 1, 13000, 4010, NULL, 0, 0, 0, 'DataItem30102901', 0, -1, 0, NULL, NULL, NULL),
(30103001, 'DataItem30103001', 1, 13000, 4010, NULL, 0, 0, 0, 'DataItem30103001', 0, -1, 0, NULL, NULL, NULL),
(30103101, 'DataItem30103101', 1, 13000, 4010, NULL, 0, 0, 0, 'DataItem30103101', 0, -1, 0, NULL, NULL, NULL),
(30103201, 'DataItem30103201', 1, 13000, 4010, NULL, 0, 0, 0, 'DataItem30103201', 0, -1, 0, NULL, NULL, NULL),
(30103301, 'DataItem30103301', 1, 13000, 4010, NULL, 0, 0, 0, 'DataItem30103301', 0, -1, 0, NULL, NULL, NULL),
(30103401, 'DataItem30103401', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30103401', 0, -1, 0, NULL, NULL, NULL),
(30103501, 'DataItem30103501', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30103501', 0, -1, 0, NULL, NULL, NULL),
(30103601, 'DataItem30103601', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30103601', 0, -1, 0, NULL, NULL, NULL),
(30103701, 'DataItem30103701', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30103701', 0, -1, 0, NULL, NULL, NULL),
(30103801, 'DataItem30103801', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30103801', 0, -1, 0, NULL, NULL, NULL),
(30103901, 'DataItem30103901', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30103901', 0, -1, 0, NULL, NULL, NULL),
(30104001, 'DataItem30104001', 1, 92000, 60020, NULL, 0, 0, 0, 'DataItem30104001', 0, -1, 0, NULL, NULL, NULL),
(30104101, 'DataItem30104101', 1, 92000, 60020, NULL, 0, 0, 0, 'DataItem30104101', 0, -1, 0, NULL, NULL, NULL),
(30104201, 'DataItem30104201', 1, 92000, 60020, NULL, 0, 0, 0, 'DataItem30104201', 0, -1, 0, NULL, NULL, NULL),
(30104301, 'DataItem30104301', 1, 92000, 60020, NULL, 0, 0, 0, 'DataItem30104301', 0, -1, 0, NULL, NULL, NULL),
(30104401, 'DataItem30104401', 1, 92000, 60020, NULL, 0, 0, 0, 'DataItem30104401', 0, -1, 0, NULL, NULL, NULL),
(30104501, 'DataItem30104501', 1, 92000, 60020, NULL, 0, 0, 0, 'DataItem30104501', 0, -1, 0, NULL, NULL, NULL),
(30104601, 'DataItem30104601', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30104601', 0, -1, 0, NULL, NULL, NULL),
(30104701, 'DataItem30104701', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30104701', 0, -1, 0, NULL, NULL, NULL),
(30104801, 'DataItem30104801', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30104801', 0, -1, 0, NULL, NULL, NULL),
(30104901, 'DataItem30104901', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30104901', 0, -1, 0, NULL, NULL, NULL),
(30105001, 'DataItem30105001', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30105001', 0, -1, 0, NULL, NULL, NULL),
(30105101, 'DataItem30105101', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30105101', 0, -1, 0, NULL, NULL, NULL),
(30105201, 'DataItem30105201', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30105201', 0, -1, 0, NULL, NULL, NULL),
(30105301, 'DataItem30105301', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30105301', 0, -1, 0, NULL, NULL, NULL),
(30105401, 'DataItem30105401', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30105401', 0, -1, 0, NULL, NULL, NULL),
(30105501, 'DataItem30105501', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30105501', 0, -1, 0, NULL, NULL, NULL),
(30105601, 'DataItem30105601', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30105601', 0, -1, 0, NULL, NULL, NULL),
(30105701, 'DataItem30105701', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30105701', 0, -1, 0, NULL, NULL, NULL),
(30105704, 'DataItem30105704', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30105704', 0, -1, 0, NULL, NULL, NULL),
(30105707, 'DataItem30105707', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30105707', 0, -1, 0, NULL, NULL, NULL),
(30105710, 'DataItem30105710', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30105710', 0, -1, 0, NULL, NULL, NULL),
(30105713, 'DataItem30105713', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30105713', 0, -1, 0, NULL, NULL, NULL),
(30105716, 'DataItem30105716', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30105716', 0, -1, 0, NULL, NULL, NULL),
(30105719, 'DataItem30105719', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30105719', 0, -1, 0, NULL, NULL, NULL),
(30105722, 'DataItem30105722', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30105722', 0, -1, 0, NULL, NULL, NULL),
(30105725, 'DataItem30105725', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30105725', 0, -1, 0, NULL, NULL, NULL),
(30105728, 'DataItem30105728', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30105728', 0, -1, 0, NULL, NULL, NULL),
(30105731, 'DataItem30105731', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30105731', 0, -1, 0, NULL, NULL, NULL),
(30105734, 'DataItem30105734', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30105734', 0, -1, 0, NULL, NULL, NULL),
(30105737, 'DataItem30105737', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30105737', 0, -1, 0, NULL, NULL, NULL),
(30105801, 'DataItem30105801', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30105801', 0, -1, 0, NULL, NULL, NULL),
(30105901, 'DataItem30105901', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30105901', 0, -1, 0, NULL, NULL, NULL),
(30106001, 'DataItem30106001', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30106001', 0, -1, 0, NULL, NULL, NULL),
(30106101, 'DataItem30106101', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30106101', 0, -1, 0, NULL, NULL, NULL),
(30106201, 'DataItem30106201', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30106201', 0, -1, 0, NULL, NULL, NULL),
(30106301, 'DataItem30106301', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30106301', 0, -1, 0, NULL, NULL, NULL),
(30107001, 'DataItem30107001', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30107001', 0, -1, 0, NULL, NULL, NULL),
(30107101, 'DataItem30107101', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30107101', 0, -1, 0, NULL, NULL, NULL),
(30107201, 'DataItem30107201', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30107201', 0, -1, 0, NULL, NULL, NULL),
(30107301, 'DataItem30107301', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30107301', 0, -1, 0, NULL, NULL, NULL),
(30107401, 'DataItem30107401', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30107401', 0, -1, 0, NULL, NULL, NULL),
(30107501, 'DataItem30107501', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30107501', 0, -1, 0, NULL, NULL, NULL),
(30107601, 'DataItem30107601', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30107601', 0, -1, 0, NULL, NULL, NULL),
(30107701, 'DataItem30107701', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30107701', 0, -1, 0, NULL, NULL, NULL),
(30107801, 'DataItem30107801', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30107801', 0, -1, 0, NULL, NULL, NULL),
(30107901, 'DataItem30107901', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30107901', 0, -1, 0, NULL, NULL, NULL),
(30108001, 'DataItem30108001', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30108001', 0, -1, 0, NULL, NULL, NULL),
(30108101, 'DataItem30108101', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30108101', 0, -1, 0, NULL, NULL, NULL),
(30108201, 'DataItem30108201', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30108201', 0, -1, 0, NULL, NULL, NULL),
(30108301, 'DataItem30108301', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30108301', 0, -1, 0, NULL, NULL, NULL),
(30108401, 'DataItem30108401', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30108401', 0, -1, 0, NULL, NULL, NULL),
(30108501, 'DataItem30108501', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30108501', 0, -1, 0, NULL, NULL, NULL),
(30108601, 'DataItem30108601', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30108601', 0, -1, 0, NULL, NULL, NULL),
(30108701, 'DataItem30108701', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30108701', 0, -1, 0, NULL, NULL, NULL),
(30108801, 'DataItem30108801', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30108801', 0, -1, 0, NULL, NULL, NULL),
(30108901, 'DataItem30108901', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30108901', 0, -1, 0, NULL, NULL, NULL),
(30109001, 'DataItem30109001', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30109001', 0, -1, 0, NULL, NULL, NULL),
(30109101, 'DataItem30109101', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30109101', 0, -1, 0, NULL, NULL, NULL),
(30109201, 'DataItem30109201', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30109201', 0, -1, 0, NULL, NULL, NULL),
(30109301, 'DataItem30109301', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30109301', 0, -1, 0, NULL, NULL, NULL),
(30109401, 'DataItem30109401', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30109401', 0, -1, 0, NULL, NULL, NULL),
(30109501, 'DataItem30109501', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30109501', 0, -1, 0, NULL, NULL, NULL),
(30109601, 'DataItem30109601', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30109601', 0, -1, 0, NULL, NULL, NULL),
(30109701, 'DataItem30109701', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30109701', 0, -1, 0, NULL, NULL, NULL),
(30109801, 'DataItem30109801', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30109801', 0, -1, 0, NULL, NULL, NULL),
(30109901, 'DataItem30109901', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30109901', 0, -1, 0, NULL, NULL, NULL),
(30110001, 'DataItem30110001', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30110001', 0, -1, 0, NULL, NULL, NULL),
(30110101, 'DataItem30110101', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30110101', 0, -1, 0, NULL, NULL, NULL),
(30110201, 'DataItem30110201', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30110201', 0, -1, 0, NULL, NULL, NULL),
(30110301, 'DataItem30110301', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30110301', 0, -1, 0, NULL, NULL, NULL),
(30110401, 'DataItem30110401', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30110401', 0, -1, 0, NULL, NULL, NULL),
(30110501, 'DataItem30110501', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30110501', 0, -1, 0, NULL, NULL, NULL),
(30110601, 'DataItem30110601', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30110601', 0, -1, 0, NULL, NULL, NULL),
(30110701, 'DataItem30110701', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30110701', 0, -1, 0, NULL, NULL, NULL),
(30110801, 'DataItem30110801', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30110801', 0, -1, 0, NULL, NULL, NULL),
(30110901, 'DataItem30110901', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30110901', 0, -1, 0, NULL, NULL, NULL),
(30111001, 'DataItem30111001', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30111001', 0, -1, 0, NULL, NULL, NULL),
(30111101, 'DataItem30111101', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30111101', 0, -1, 0, NULL, NULL, NULL),
(30111201, 'DataItem30111201', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30111201', 0, -1, 0, NULL, NULL, NULL),
(30111301, 'DataItem30111301', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30111301', 0, -1, 0, NULL, NULL, NULL),
(30111401, 'DataItem30111401', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30111401', 0, -1, 0, NULL, NULL, NULL),
(30111501, 'DataItem30111501', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30111501', 0, -1, 0, NULL, NULL, NULL),
(30111601, 'DataItem30111601', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30111601', 0, -1, 0, NULL, NULL, NULL),
(30111701, 'DataItem30111701', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30111701', 0, -1, 0, NULL, NULL, NULL),
(30111801, 'DataItem30111801', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30111801', 0, -1, 0, NULL, NULL, NULL),
(30111901, 'DataItem30111901', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30111901', 0, -1, 0, NULL, NULL, NULL),
(30112001, 'DataItem30112001', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30112001', 0, -1, 0, NULL, NULL, NULL),
(30112101, 'DataItem30112101', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30112101', 0, -1, 0, NULL, NULL, NULL),
(30112201, 'DataItem30112201', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30112201', 0, -1, 0, NULL, NULL, NULL),
(30112301, 'DataItem30112301', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30112301', 0, -1, 0, NULL, NULL, NULL),
(30112401, 'DataItem30112401', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30112401', 0, -1, 0, NULL, NULL, NULL),
(30112501, 'DataItem30112501', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30112501', 0, -1, 0, NULL, NULL, NULL),
(30112601, 'DataItem30112601', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30112601', 0, -1, 0, NULL, NULL, NULL),
(30112701, 'DataItem30112701', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30112701', 0, -1, 0, NULL, NULL, NULL),
(30112801, 'DataItem30112801', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30112801', 0, -1, 0, NULL, NULL, NULL),
(30112901, 'DataItem30112901', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30112901', 0, -1, 0, NULL, NULL, NULL),
(30113001, 'DataItem30113001', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30113001', 0, -1, 0, NULL, NULL, NULL),
(30113101, 'DataItem30113101', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30113101', 0, -1, 0, NULL, NULL, NULL),
(30113201, 'DataItem30113201', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30113201', 0, -1, 0, NULL, NULL, NULL),
(30113301, 'DataItem30113301', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30113301', 0, -1, 0, NULL, NULL, NULL),
(30113401, 'DataItem30113401', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30113401', 0, -1, 0, NULL, NULL, NULL),
(30113501, 'DataItem30113501', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30113501', 0, -1, 0, NULL, NULL, NULL),
(30113601, 'DataItem30113601', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30113601', 0, -1, 0, NULL, NULL, NULL),
(30113701, 'DataItem30113701', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30113701', 0, -1, 0, NULL, NULL, NULL),
(30113801, 'DataItem30113801', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30113801', 0, -1, 0, NULL, NULL, NULL),
(30113901, 'DataItem30113901', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30113901', 0, -1, 0, NULL, NULL, NULL),
(30114001, 'DataItem30114001', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30114001', 0, -1, 0, NULL, NULL, NULL),
(30114101, 'DataItem30114101', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30114101', 0, -1, 0, NULL, NULL, NULL),
(30114201, 'DataItem30114201', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30114201', 0, -1, 0, NULL, NULL, NULL),
(30114301, 'DataItem30114301', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30114301', 0, -1, 0, NULL, NULL, NULL),
(30114401, 'DataItem30114401', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30114401', 0, -1, 0, NULL, NULL, NULL),
(30114501, 'DataItem30114501', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30114501', 0, -1, 0, NULL, NULL, NULL),
(30114601, 'DataItem30114601', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30114601', 0, -1, 0, NULL, NULL, NULL),
(30114701, 'DataItem30114701', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30114701', 0, -1, 0, NULL, NULL, NULL),
(30114801, 'DataItem30114801', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30114801', 0, -1, 0, NULL, NULL, NULL),
(30114901, 'DataItem30114901', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30114901', 0, -1, 0, NULL, NULL, NULL),
(30115001, 'DataItem30115001', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30115001', 0, -1, 0, NULL, NULL, NULL),
(30115101, 'DataItem30115101', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30115101', 0, -1, 0, NULL, NULL, NULL),
(30115201, 'DataItem30115201', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30115201', 0, -1, 0, NULL, NULL, NULL),
(30115301, 'DataItem30115301', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30115301', 0, -1, 0, NULL, NULL, NULL),
(30115401, 'DataItem30115401', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30115401', 0, -1, 0, NULL, NULL, NULL),
(30115501, 'DataItem30115501', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30115501', 0, -1, 0, NULL, NULL, NULL),
(30115601, 'DataItem30115601', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30115601', 0, -1, 0, NULL, NULL, NULL),
(30115701, 'DataItem30115701', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30115701', 0, -1, 0, NULL, NULL, NULL),
(30115801, 'DataItem30115801', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30115801', 0, -1, 0, NULL, NULL, NULL),
(30115901, 'DataItem30115901', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30115901', 0, -1, 0, NULL, NULL, NULL),
(30116001, 'DataItem30116001', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30116001', 0, -1, 0, NULL, NULL, NULL),
(30116101, 'DataItem30116101', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30116101', 0, -1, 0, NULL, NULL, NULL),
(30116201, 'DataItem30116201', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30116201', 0, -1, 0, NULL, NULL, NULL),
(30116301, 'DataItem30116301', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30116301', 0, -1, 0, NULL, NULL, NULL),
(30116401, 'DataItem30116401', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30116401', 0, -1, 0, NULL, NULL, NULL),
(30116501, 'DataItem30116501', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30116501', 0, -1, 0, NULL, NULL, NULL),
(30118401, 'DataItem30118401', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30118401', 0, -1, 0, NULL, NULL, NULL),
(30118501, 'DataItem30118501', 1, 0, 0, NULL, 0, 0, 0, 'DataItem30118501', 0, -1, 0, NULL, NULL, NULL),
(33330631, 'DataItem33330631', 1, 0, 0, NULL, 0, 0, 0, 'DataItem33330631', 0, -1, 0, NULL, NULL, NULL),
(33330661, 'DataItem33330661', 1, 0, 0, NULL, 0, 0, 0, 'DataItem33330661', 0, -1, 0, NULL, NULL, NULL);
UPDATE TechnicalData SET UnitTypeID = 0, UnitID = 0 WHERE DataID = 101;
UPDATE TechnicalData SET UnitTypeID = 0, UnitID = 0 WHERE DataID = 109;
UPDATE TechnicalData SET UnitTypeID = 0, UnitID = 0 WHERE DataID = 110;
UPDATE TechnicalData SET UnitTypeID = 0, UnitID = 0 WHERE DataID = 1001;
UPDATE TechnicalData SET DataValue = 350, UnitTypeID = 22000, UnitID = 6030 WHERE enumName = 'OffshoreOnstreamDays';
UPDATE TechnicalData SET DataValue = 350, UnitTypeID = 22000, UnitID = 6030 WHERE enumName = 'OnshoreOnstreamDays';
UPDATE TechnicalData SET DataValue = 120, UnitTypeID = 1000, UnitID = 1000 WHERE enumName = 'DrillingRigDepthLimit';
UPDATE TechnicalData SET DataValue = 2, UnitTypeID = 1000, UnitID = 1070 WHERE enumName = 'IntelligentDeviceTransitVesselDiameterMin';
UPDATE TechnicalData SET DataValue = 36, UnitTypeID = 1000, UnitID = 1070 WHERE enumName = 'IntelligentDeviceTransitVesselDiameterMax';
UPDATE TechnicalData SET DataValue = 2, UnitTypeID = 1000, UnitID = 1070 WHERE enumName = 'tblConstant.TrenchDiameterLowerBound';
UPDATE TechnicalData SET DataValue = 36, UnitTypeID = 1000, UnitID = 1070 WHERE enumName = 'tblConstant.TrenchDiameterUpperBound';
UPDATE TechnicalData SET DataValue = 35, UnitTypeID = 19000, UnitID = 10010 WHERE enumName = 'TechnicalGlobalGlobalGlobalNumberValues.OilDesignPressureBarg';
UPDATE TechnicalData SET DataValue = 80, UnitTypeID = 19000, UnitID = 10010 WHERE enumName = 'TechnicalGlobalGlobalGlobalNumberValues.GasDesignPressureBarg';
UPDATE TechnicalData SET DataValue = 160000, UnitTypeID = 9000, UnitID = 16000 WHERE enumName = 'LngMarineInfrastructureLngTankerSize';
UPDATE TechnicalData SET DataValue = 400, UnitTypeID = 27000, UnitID = 12020 WHERE enumName = 'PipelineDesignMhsPlet';
UPDATE TechnicalData SET DataValue = 800, UnitTypeID = 27000, UnitID = 12020 WHERE enumName = 'PipelineDesignMhsTermination';
UPDATE TechnicalData SET DataValue = 300, UnitTypeID = 27000, UnitID = 12020 WHERE enumName = 'PipelineDesignMhsEsdv';
UPDATE TechnicalData SET DataValue = 250, UnitTypeID = 18000, UnitID = 9060 WHERE enumName = 'MaxPressureInOffshoreGasLine';
UPDATE TechnicalData SET DataValue = 150, UnitTypeID = 18000, UnitID = 9060 WHERE enumName = 'MaxPressure_Liquid';
UPDATE TechnicalData SET DataValue = 100, UnitTypeID = 18000, UnitID = 9060 WHERE enumName = 'MaxPressure_NGL_LPG_LNG';
UPDATE TechnicalData SET DataValue = 1, UnitTypeID = 22000, UnitID = 6030 WHERE enumName = 'OnshoreTankTruckStorageTimeDays';
UPDATE TechnicalData SET DataValue = 1, UnitTypeID = 22000, UnitID = 6030 WHERE enumName = 'OnshoreTankCarsStorageTimeDays';
UPDATE TechnicalData SET DataValue = 1, UnitTypeID = 22000, UnitID = 6030 WHERE enumName = 'OnshoreTankerStorageTimeDays';
UPDATE TechnicalData SET DataValue = 1, UnitTypeID = 22000, UnitID = 6030 WHERE enumName = 'OnshorePipelineStorageTimeDays';
UPDATE TechnicalData SET DataValue = 100, UnitTypeID = 1000, UnitID = 1010 WHERE enumName = 'OnshoreDistanceProCtoInfrastructure';
UPDATE TechnicalData SET DataValue = 50, UnitTypeID = 1000, UnitID = 1010 WHERE enumName = 'DataItems.KdetOnshore.DistanceToTerminalInland';
UPDATE TechnicalData SET DataValue = 50, UnitTypeID = 1000, UnitID = 1010 WHERE enumName = 'ANewOnshoreConceptDistanceToInlandTerminal';
UPDATE TechnicalData SET DataValue = 100, UnitTypeID = 1000, UnitID = 1010 WHERE enumName = 'DataItems.KdetOnshore.DistanceToTerminalCoastal';
UPDATE TechnicalData SET DataValue = 100, UnitTypeID = 1000, UnitID = 1010 WHERE enumName = 'ANewOnshoreConceptDistanceToCoastalTerminal';
UPDATE TechnicalData SET DataValue = 100, UnitTypeID = 1000, UnitID = 1010 WHERE enumName = 'DataItems.KdetOnshore.DistanceToGasExport';
UPDATE TechnicalData SET DataValue = 100, UnitTypeID = 1000, UnitID = 1010 WHERE enumName = 'ANewOnshoreConceptDistanceToGasExportSite';
UPDATE TechnicalData SET DataValue = 100, UnitTypeID = 1000, UnitID = 1010 WHERE enumName = 'DataItems.KdetOnshore.DistanceToWaterExport';
UPDATE TechnicalData SET DataValue = 100, UnitTypeID = 1000, UnitID = 1010 WHERE enumName = 'ANewOnshoreConceptDistanceToLiquidExportLocation';
UPDATE TechnicalData SET DataValue = 5, UnitTypeID = 1000, UnitID = 1010 WHERE enumName = 'DataItems.KdetOnshore.DistanceToWaterDispsoal';
UPDATE TechnicalData SET DataValue = 5, UnitTypeID = 1000, UnitID = 1010 WHERE enumName = 'ANewOnshoreConceptDistanceToWaterInjectionSite';
UPDATE TechnicalData SET DataValue = 5, UnitTypeID = 1000, UnitID = 1010 WHERE enumName = 'DataItems.KdetOnshore.DistanceToWaterSource';
UPDATE TechnicalData SET DataValue = 5, UnitTypeID = 1000, UnitID = 1010 WHERE enumName = 'ANewOnshoreConceptDistanceToWaterImportSite';
UPDATE TechnicalData SET DataValue = 20, UnitTypeID = 1000, UnitID = 1010 WHERE enumName = 'DataItems.KdetOnshore.DistanceToExistingBooster';
UPDATE TechnicalData SET DataValue = 20, UnitTypeID = 1000, UnitID = 1010 WHERE enumName = 'ANewOnshoreConceptDistanceToMainOnshoreProductionFacility';
UPDATE TechnicalData SET DataValue = 50, UnitTypeID = 1000, UnitID = 1020 WHERE enumName = 'layAdditionalPipeSplitDiameter50';
UPDATE TechnicalData SET DataValue = 300, UnitTypeID = 1000, UnitID = 1020 WHERE enumName = 'layAdditionalPipeSplitDiameter300';
UPDATE TechnicalData SET DataValue = 2, UnitTypeID = 22000, UnitID = 6020 WHERE enumName = 'layAdditionalStingerPassesDiameter50';
UPDATE TechnicalData SET DataValue = 6, UnitTypeID = 22000, UnitID = 6020 WHERE enumName = 'layAdditionalStingerPassesDiameter300';
UPDATE TechnicalData SET DataValue = 25, UnitTypeID = 1000, UnitID = 1000 WHERE enumName = 'TechnicalDataID.J5Reqd_DeckHeight';
UPDATE TechnicalData SET DataValue = 5000, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = 'TechnicalDataID.J5DWT';
UPDATE TechnicalData SET DataValue = 0.05, UnitTypeID = 0, UnitID = 0 WHERE enumName = 'TabPRUtilities_ClosedDrain_LiquidStorageAboveGroundWeight_te_per_m3';
UPDATE TechnicalData SET DataValue = 0.05, UnitTypeID = 0, UnitID = 0 WHERE enumName = 'TabPRUtilities_ReliefFlare_LiquidStorageAbovegroundWeight_te_per_m3';
UPDATE TechnicalData SET DataValue = 86.4, UnitTypeID = 0, UnitID = 0 WHERE enumName = 'MSRPFLUIDPRESSUREFACTOR';
CREATE TABLE ArmFlowRateMaxMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO ArmFlowRateMaxMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(30101101, 'boundary1', 'boundary1', 1000, 1020, 3, 0, 'boundary1', 0, -1, -1),
(30101102, 'boundary2', 'boundary2', 99000, 67000, 3, 0, 'boundary2', 0, -1, -1);
CREATE TABLE ArmFlowRateMax (LookUpRowID INT, [boundary1] DOUBLE, [boundary2] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO ArmFlowRateMax VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE DecommMrtIsoValuesMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO DecommMrtIsoValuesMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(695, 'DecommMrtCleanChemicalFactor', 'DecommMrtCleanChemicalFactor', 48000, 27010, 3, 0, 'DecommMrtCleanChemicalFactor', 0, -1, -1),
(696, 'DecommMrtCleanFlushingFactor', 'DecommMrtCleanFlushingFactor', 48000, 27010, 3, 0, 'DecommMrtCleanFlushingFactor', 0, -1, -1),
(697, 'DecommMrtCleanPiggingFactor', 'DecommMrtCleanPiggingFactor', 48000, 27010, 3, 0, 'DecommMrtCleanPiggingFactor', 0, -1, -1),
(698, 'DecommMrtIsoValues', 'DecommMrtIsoValues', 1000, 1070, 3, 0, 'DecommMrtIsoValues', 0, -1, -1);
CREATE TABLE DecommMrtIsoValues (LookUpRowID INT, [DecommMrtCleanChemicalFactor] DOUBLE, [DecommMrtCleanFlushingFactor] DOUBLE, [DecommMrtCleanPiggingFactor] DOUBLE, [DecommMrtIsoValues] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO DecommMrtIsoValues VALUES
(1, 1, 1, 1, 0, 0, NULL, NULL, NULL),
(2, 1, 1, 1, 1000000, 0, NULL, NULL, NULL);
CREATE TABLE DecommMrtJettingIsoValuesMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO DecommMrtJettingIsoValuesMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(699, 'DecommMrtJettingFactor', 'DecommMrtJettingFactor', 48000, 27010, 3, 0, 'DecommMrtJettingFactor', 0, -1, -1),
(700, 'DecommMrtJettingIsoValues', 'DecommMrtJettingIsoValues', 1000, 1070, 3, 0, 'DecommMrtJettingIsoValues', 0, -1, -1);
CREATE TABLE DecommMrtJettingIsoValues (LookUpRowID INT, [DecommMrtJettingFactor] DOUBLE, [DecommMrtJettingIsoValues] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO DecommMrtJettingIsoValues VALUES
(1, 1, 0, 0, NULL, NULL, NULL),
(2, 1, 1000000, 0, NULL, NULL, NULL);
CREATE TABLE DrillingFacilities_CBMCUR_Drilling_DrillingTimeMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO DrillingFacilities_CBMCUR_Drilling_DrillingTimeMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(454001, 'Column454001', 'Column454001', 20000, 11020, 3, 0, 'Column454001', 0, -1, -1),
(454011, 'operatingWeightTableColumn_454011', 'operatingWeightTableColumn_454011', 0, 0, 3, 0, 'operatingWeightTableColumn_454011', 0, -1, -1),
(454021, 'operatingWeightTableColumn_454021', 'operatingWeightTableColumn_454021', 0, 0, 3, 0, 'operatingWeightTableColumn_454021', 0, -1, -1),
(454031, 'operatingWeightTableColumn_454031', 'operatingWeightTableColumn_454031', 0, 0, 3, 0, 'operatingWeightTableColumn_454031', 0, -1, -1);
CREATE TABLE DrillingFacilities_CBMCUR_Drilling_DrillingTime (LookUpRowID INT, [Column454001] DOUBLE, [operatingWeightTableColumn_454011] DOUBLE, [operatingWeightTableColumn_454021] DOUBLE, [operatingWeightTableColumn_454031] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO DrillingFacilities_CBMCUR_Drilling_DrillingTime VALUES
(1, 0, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE DrillingFacilities_CBMCUR_Drilling_MassForFPMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO DrillingFacilities_CBMCUR_Drilling_MassForFPMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(440077, 'drillStringTableColumn_440077', 'drillStringTableColumn_440077', 1000, 1000, 3, 0, 'drillStringTableColumn_440077', 0, -1, -1),
(440082, 'totalDryWeightColumn_440082', 'totalDryWeightColumn_440082', 13000, 4010, 3, 0, 'totalDryWeightColumn_440082', 0, -1, -1),
(440087, 'totalDryWeightColumn_440087', 'totalDryWeightColumn_440087', 13000, 4010, 3, 0, 'totalDryWeightColumn_440087', 0, -1, -1),
(1048141, 'drillStringTableColumn_1048141', 'drillStringTableColumn_1048141', 1000, 1000, 3, 0, 'drillStringTableColumn_1048141', 0, -1, -1),
(1048142, 'totalDryWeightColumn_1048142', 'totalDryWeightColumn_1048142', 13000, 4010, 3, 0, 'totalDryWeightColumn_1048142', 0, -1, -1),
(1048143, 'totalDryWeightColumn_1048143', 'totalDryWeightColumn_1048143', 13000, 4010, 3, 0, 'totalDryWeightColumn_1048143', 0, -1, -1),
(1048151, 'drillStringTableColumn_1048151', 'drillStringTableColumn_1048151', 1000, 1000, 3, 0, 'drillStringTableColumn_1048151', 0, -1, -1),
(1048152, 'totalDryWeightColumn_1048152', 'totalDryWeightColumn_1048152', 13000, 4010, 3, 0, 'totalDryWeightColumn_1048152', 0, -1, -1),
(1048153, 'totalDryWeightColumn_1048153', 'totalDryWeightColumn_1048153', 13000, 4010, 3, 0, 'totalDryWeightColumn_1048153', 0, -1, -1);
CREATE TABLE DrillingFacilities_CBMCUR_Drilling_MassForFP (LookUpRowID INT, [drillStringTableColumn_440077] DOUBLE, [totalDryWeightColumn_440082] DOUBLE, [totalDryWeightColumn_440087] DOUBLE, [drillStringTableColumn_1048141] DOUBLE, [totalDryWeightColumn_1048142] DOUBLE, [totalDryWeightColumn_1048143] DOUBLE, [drillStringTableColumn_1048151] DOUBLE, [totalDryWeightColumn_1048152] DOUBLE, [totalDryWeightColumn_1048153] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO DrillingFacilities_CBMCUR_Drilling_MassForFP VALUES
(1, 0, 1, 1, 0, 1, 1, 0, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1000000, 1, 1, 1000000, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE DrillingFacilities_CBMCUR_Drilling_MassForTsvFPMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO DrillingFacilities_CBMCUR_Drilling_MassForTsvFPMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(440077, 'drillStringTableColumn_440077', 'drillStringTableColumn_440077', 1000, 1000, 3, 0, 'drillStringTableColumn_440077', 0, -1, -1),
(440082, 'totalDryWeightColumn_440082', 'totalDryWeightColumn_440082', 13000, 4010, 3, 0, 'totalDryWeightColumn_440082', 0, -1, -1),
(440087, 'totalDryWeightColumn_440087', 'totalDryWeightColumn_440087', 13000, 4010, 3, 0, 'totalDryWeightColumn_440087', 0, -1, -1),
(1048141, 'drillStringTableColumn_1048141', 'drillStringTableColumn_1048141', 1000, 1000, 3, 0, 'drillStringTableColumn_1048141', 0, -1, -1),
(1048142, 'totalDryWeightColumn_1048142', 'totalDryWeightColumn_1048142', 13000, 4010, 3, 0, 'totalDryWeightColumn_1048142', 0, -1, -1),
(1048143, 'totalDryWeightColumn_1048143', 'totalDryWeightColumn_1048143', 13000, 4010, 3, 0, 'totalDryWeightColumn_1048143', 0, -1, -1),
(1048151, 'drillStringTableColumn_1048151', 'drillStringTableColumn_1048151', 1000, 1000, 3, 0, 'drillStringTableColumn_1048151', 0, -1, -1),
(1048152, 'totalDryWeightColumn_1048152', 'totalDryWeightColumn_1048152', 13000, 4010, 3, 0, 'totalDryWeightColumn_1048152', 0, -1, -1),
(1048153, 'totalDryWeightColumn_1048153', 'totalDryWeightColumn_1048153', 13000, 4010, 3, 0, 'totalDryWeightColumn_1048153', 0, -1, -1);
CREATE TABLE DrillingFacilities_CBMCUR_Drilling_MassForTsvFP (LookUpRowID INT, [drillStringTableColumn_440077] DOUBLE, [totalDryWeightColumn_440082] DOUBLE, [totalDryWeightColumn_440087] DOUBLE, [drillStringTableColumn_1048141] DOUBLE, [totalDryWeightColumn_1048142] DOUBLE, [totalDryWeightColumn_1048143] DOUBLE, [drillStringTableColumn_1048151] DOUBLE, [totalDryWeightColumn_1048152] DOUBLE, [totalDryWeightColumn_1048153] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO DrillingFacilities_CBMCUR_Drilling_MassForTsvFP VALUES
(1, 0, 1, 1, 0, 1, 1, 0, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1000000, 1, 1, 1000000, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE DrillingFacilities_CBMCUR_Drilling_MassForWorkoverMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO DrillingFacilities_CBMCUR_Drilling_MassForWorkoverMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(440077, 'drillStringTableColumn_440077', 'drillStringTableColumn_440077', 1000, 1000, 3, 0, 'drillStringTableColumn_440077', 0, -1, -1),
(440082, 'totalDryWeightColumn_440082', 'totalDryWeightColumn_440082', 13000, 4010, 3, 0, 'totalDryWeightColumn_440082', 0, -1, -1),
(440087, 'totalDryWeightColumn_440087', 'totalDryWeightColumn_440087', 13000, 4010, 3, 0, 'totalDryWeightColumn_440087', 0, -1, -1),
(1048141, 'drillStringTableColumn_1048141', 'drillStringTableColumn_1048141', 1000, 1000, 3, 0, 'drillStringTableColumn_1048141', 0, -1, -1),
(1048142, 'totalDryWeightColumn_1048142', 'totalDryWeightColumn_1048142', 13000, 4010, 3, 0, 'totalDryWeightColumn_1048142', 0, -1, -1),
(1048143, 'totalDryWeightColumn_1048143', 'totalDryWeightColumn_1048143', 13000, 4010, 3, 0, 'totalDryWeightColumn_1048143', 0, -1, -1),
(1048151, 'drillStringTableColumn_1048151', 'drillStringTableColumn_1048151', 1000, 1000, 3, 0, 'drillStringTableColumn_1048151', 0, -1, -1),
(1048152, 'totalDryWeightColumn_1048152', 'totalDryWeightColumn_1048152', 13000, 4010, 3, 0, 'totalDryWeightColumn_1048152', 0, -1, -1),
(1048153, 'totalDryWeightColumn_1048153', 'totalDryWeightColumn_1048153', 13000, 4010, 3, 0, 'totalDryWeightColumn_1048153', 0, -1, -1);
CREATE TABLE DrillingFacilities_CBMCUR_Drilling_MassForWorkover (LookUpRowID INT, [drillStringTableColumn_440077] DOUBLE, [totalDryWeightColumn_440082] DOUBLE, [totalDryWeightColumn_440087] DOUBLE, [drillStringTableColumn_1048141] DOUBLE, [totalDryWeightColumn_1048142] DOUBLE, [totalDryWeightColumn_1048143] DOUBLE, [drillStringTableColumn_1048151] DOUBLE, [totalDryWeightColumn_1048152] DOUBLE, [totalDryWeightColumn_1048153] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO DrillingFacilities_CBMCUR_Drilling_MassForWorkover VALUES
(1, 0, 1, 1, 0, 1, 1, 0, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1000000, 1, 1, 1000000, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE DrillingFacilities_CBMCUR_Drilling_PowerForFPMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO DrillingFacilities_CBMCUR_Drilling_PowerForFPMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(440057, 'numRigsColumn_440057', 'numRigsColumn_440057', 0, 0, 3, 0, 'numRigsColumn_440057', 0, -1, -1),
(440062, 'powerRequirementColumn_440062', 'powerRequirementColumn_440062', 15000, 7020, 3, 0, 'powerRequirementColumn_440062', 0, -1, -1),
(1048121, 'numRigsColumn_1048121', 'numRigsColumn_1048121', 0, 0, 3, 0, 'numRigsColumn_1048121', 0, -1, -1),
(1048122, 'powerRequirementColumn_1048122', 'powerRequirementColumn_1048122', 15000, 7020, 3, 0, 'powerRequirementColumn_1048122', 0, -1, -1),
(1048131, 'numRigsColumn_1048131', 'numRigsColumn_1048131', 0, 0, 3, 0, 'numRigsColumn_1048131', 0, -1, -1),
(1048132, 'powerRequirementColumn_1048132', 'powerRequirementColumn_1048132', 15000, 7020, 3, 0, 'powerRequirementColumn_1048132', 0, -1, -1);
CREATE TABLE DrillingFacilities_CBMCUR_Drilling_PowerForFP (LookUpRowID INT, [numRigsColumn_440057] DOUBLE, [powerRequirementColumn_440062] DOUBLE, [numRigsColumn_1048121] DOUBLE, [powerRequirementColumn_1048122] DOUBLE, [numRigsColumn_1048131] DOUBLE, [powerRequirementColumn_1048132] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO DrillingFacilities_CBMCUR_Drilling_PowerForFP VALUES
(1, 0, 1, 0, 1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1000000, 1, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE DrillingFacilities_CBMCUR_Drilling_PowerForTsvFPMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO DrillingFacilities_CBMCUR_Drilling_PowerForTsvFPMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(440057, 'numRigsColumn_440057', 'numRigsColumn_440057', 0, 0, 3, 0, 'numRigsColumn_440057', 0, -1, -1),
(440062, 'powerRequirementColumn_440062', 'powerRequirementColumn_440062', 15000, 7020, 3, 0, 'powerRequirementColumn_440062', 0, -1, -1),
(1048121, 'numRigsColumn_1048121', 'numRigsColumn_1048121', 0, 0, 3, 0, 'numRigsColumn_1048121', 0, -1, -1),
(1048122, 'powerRequirementColumn_1048122', 'powerRequirementColumn_1048122', 15000, 7020, 3, 0, 'powerRequirementColumn_1048122', 0, -1, -1),
(1048131, 'numRigsColumn_1048131', 'numRigsColumn_1048131', 0, 0, 3, 0, 'numRigsColumn_1048131', 0, -1, -1),
(1048132, 'powerRequirementColumn_1048132', 'powerRequirementColumn_1048132', 15000, 7020, 3, 0, 'powerRequirementColumn_1048132', 0, -1, -1);
CREATE TABLE DrillingFacilities_CBMCUR_Drilling_PowerForTsvFP (LookUpRowID INT, [numRigsColumn_440057] DOUBLE, [powerRequirementColumn_440062] DOUBLE, [numRigsColumn_1048121] DOUBLE, [powerRequirementColumn_1048122] DOUBLE, [numRigsColumn_1048131] DOUBLE, [powerRequirementColumn_1048132] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO DrillingFacilities_CBMCUR_Drilling_PowerForTsvFP VALUES
(1, 0, 1, 0, 1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1000000, 1, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE DrillingFacilities_CBMCUR_Drilling_PowerForWorkoverMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO DrillingFacilities_CBMCUR_Drilling_PowerForWorkoverMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(440057, 'numRigsColumn_440057', 'numRigsColumn_440057', 0, 0, 3, 0, 'numRigsColumn_440057', 0, -1, -1),
(440062, 'powerRequirementColumn_440062', 'powerRequirementColumn_440062', 15000, 7020, 3, 0, 'powerRequirementColumn_440062', 0, -1, -1),
(1048121, 'numRigsColumn_1048121', 'numRigsColumn_1048121', 0, 0, 3, 0, 'numRigsColumn_1048121', 0, -1, -1),
(1048122, 'powerRequirementColumn_1048122', 'powerRequirementColumn_1048122', 15000, 7020, 3, 0, 'powerRequirementColumn_1048122', 0, -1, -1),
(1048131, 'numRigsColumn_1048131', 'numRigsColumn_1048131', 0, 0, 3, 0, 'numRigsColumn_1048131', 0, -1, -1),
(1048132, 'powerRequirementColumn_1048132', 'powerRequirementColumn_1048132', 15000, 7020, 3, 0, 'powerRequirementColumn_1048132', 0, -1, -1);
CREATE TABLE DrillingFacilities_CBMCUR_Drilling_PowerForWorkover (LookUpRowID INT, [numRigsColumn_440057] DOUBLE, [powerRequirementColumn_440062] DOUBLE, [numRigsColumn_1048121] DOUBLE, [powerRequirementColumn_1048122] DOUBLE, [numRigsColumn_1048131] DOUBLE, [powerRequirementColumn_1048132] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO DrillingFacilities_CBMCUR_Drilling_PowerForWorkover VALUES
(1, 0, 1, 0, 1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1000000, 1, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE DrillingRigJackUpsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO DrillingRigJackUpsMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(109201, 'MaxWellDepth', 'MaxWellDepth', 1000, 1000, 3, 0, 'MaxWellDepth', 0, -1, -1);
CREATE TABLE DrillingRigJackUps (LookUpRowID INT, [MaxWellDepth] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO DrillingRigJackUps VALUES
(1, 1, 0, NULL, NULL, NULL),
(2, 1, 0, NULL, NULL, NULL);
CREATE TABLE DrillingRigSemisDrillshipsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO DrillingRigSemisDrillshipsMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(109203, 'MaxWellDepth', 'MaxWellDepth', 1000, 1000, 3, 0, 'MaxWellDepth', 0, -1, -1);
CREATE TABLE DrillingRigSemisDrillships (LookUpRowID INT, [MaxWellDepth] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO DrillingRigSemisDrillships VALUES
(1, 1, 0, NULL, NULL, NULL),
(2, 1, 0, NULL, NULL, NULL);
CREATE TABLE J5CutConStdMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO J5CutConStdMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(101091, 'J5CutConStd', 'J5CutConStd', 1000, 1000, 3, 0, 'J5CutConStd', 0, -1, -1),
(101092, 'J5CutConLong', 'J5CutConLong', 22000, 6020, 3, 0, 'J5CutConLong', 0, -1, -1);
CREATE TABLE J5CutConStd (LookUpRowID INT, [J5CutConStd] DOUBLE, [J5CutConLong] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO J5CutConStd VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE J5CutLegsStdMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO J5CutLegsStdMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(101089, 'J5CutLegsStd', 'J5CutLegsStd', 1000, 1000, 3, 0, 'J5CutLegsStd', 0, -1, -1),
(101090, 'J5CutLegsLong', 'J5CutLegsLong', 22000, 6020, 3, 0, 'J5CutLegsLong', 0, -1, -1);
CREATE TABLE J5CutLegsStd (LookUpRowID INT, [J5CutLegsStd] DOUBLE, [J5CutLegsLong] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO J5CutLegsStd VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE J5CutLftStdMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO J5CutLftStdMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(101097, 'J5CutLftStd', 'J5CutLftStd', 1000, 1000, 3, 0, 'J5CutLftStd', 0, -1, -1),
(101098, 'J5CutLftLong', 'J5CutLftLong', 22000, 6030, 3, 0, 'J5CutLftLong', 0, -1, -1);
CREATE TABLE J5CutLftStd (LookUpRowID INT, [J5CutLftStd] DOUBLE, [J5CutLftLong] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO J5CutLftStd VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE J5CutRisStdMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO J5CutRisStdMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(101093, 'J5CutRisStd', 'J5CutRisStd', 1000, 1000, 3, 0, 'J5CutRisStd', 0, -1, -1),
(101094, 'J5CutRisLong', 'J5CutRisLong', 22000, 6020, 3, 0, 'J5CutRisLong', 0, -1, -1);
CREATE TABLE J5CutRisStd (LookUpRowID INT, [J5CutRisStd] DOUBLE, [J5CutRisLong] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO J5CutRisStd VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE J5CutTubStdMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO J5CutTubStdMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(101095, 'J5CutTubStd', 'J5CutTubStd', 1000, 1000, 3, 0, 'J5CutTubStd', 0, -1, -1),
(101096, 'J5CutTubLong', 'J5CutTubLong', 22000, 6020, 3, 0, 'J5CutTubLong', 0, -1, -1);
CREATE TABLE J5CutTubStd (LookUpRowID INT, [J5CutTubStd] DOUBLE, [J5CutTubLong] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO J5CutTubStd VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE J5DaysPreFloatStdMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO J5DaysPreFloatStdMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(101097, 'J5CutLftStd', 'J5CutLftStd', 1000, 1000, 3, 0, 'J5CutLftStd', 0, -1, -1),
(101098, 'J5CutLftLong', 'J5CutLftLong', 22000, 6030, 3, 0, 'J5CutLftLong', 0, -1, -1);
CREATE TABLE J5DaysPreFloatStd (LookUpRowID INT, [J5CutLftStd] DOUBLE, [J5CutLftLong] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO J5DaysPreFloatStd VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE J5FrameCutDeepMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO J5FrameCutDeepMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(101115, 'J5FrameCutDeep', 'J5FrameCutDeep', 13000, 4010, 3, 0, 'J5FrameCutDeep', 0, -1, -1),
(101116, 'J5FrameCutDeepLong', 'J5FrameCutDeepLong', 22000, 6030, 3, 0, 'J5FrameCutDeepLong', 0, -1, -1);
CREATE TABLE J5FrameCutDeep (LookUpRowID INT, [J5FrameCutDeep] DOUBLE, [J5FrameCutDeepLong] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO J5FrameCutDeep VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE J5FrameCutStdMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO J5FrameCutStdMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(101113, 'J5FrameCutStd', 'J5FrameCutStd', 13000, 4010, 3, 0, 'J5FrameCutStd', 0, -1, -1),
(101114, 'J5FrameCutLong', 'J5FrameCutLong', 22000, 6030, 3, 0, 'J5FrameCutLong', 0, -1, -1);
CREATE TABLE J5FrameCutStd (LookUpRowID INT, [J5FrameCutStd] DOUBLE, [J5FrameCutLong] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO J5FrameCutStd VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE J5FrameSplitStdMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO J5FrameSplitStdMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(101100, 'J5FrameSplitStd', 'J5FrameSplitStd', 1000, 1000, 3, 0, 'J5FrameSplitStd', 0, -1, -1),
(101101, 'J5FrameSplitLong', 'J5FrameSplitLong', 0, 0, 3, 0, 'J5FrameSplitLong', 0, -1, -1);
CREATE TABLE J5FrameSplitStd (LookUpRowID INT, [J5FrameSplitStd] DOUBLE, [J5FrameSplitLong] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO J5FrameSplitStd VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE LookupTableMainStructureWeightMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO LookupTableMainStructureWeightMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(1100, 'LookupTableAverageSoilConditionFrameRootPilesWeightColumn', 'LookupTableAverageSoilConditionFrameRootPilesWeightColumn', 13000, 4010, 3, 0, 'LookupTableAverageSoilConditionFrameRootPilesWeightColumn', 0, -1, -1),
(1101, 'LookupTableFrameTrawlPilesWeightColumn', 'LookupTableFrameTrawlPilesWeightColumn', 13000, 4010, 3, 0, 'LookupTableFrameTrawlPilesWeightColumn', 0, -1, -1),
(1102, 'LookupTableGoodSoilConditionFrameRootPilesWeightColumn', 'LookupTableGoodSoilConditionFrameRootPilesWeightColumn', 13000, 4010, 3, 0, 'LookupTableGoodSoilConditionFrameRootPilesWeightColumn', 0, -1, -1),
(1104, 'LookupTableNumberOfTerminationsColumn', 'LookupTableNumberOfTerminationsColumn', 0, 0, 3, 0, 'LookupTableNumberOfTerminationsColumn', 0, -1, -1),
(1105, 'LookupTablePoorSoilConditionFrameRootPilesWeightColumn', 'LookupTablePoorSoilConditionFrameRootPilesWeightColumn', 13000, 4010, 3, 0, 'LookupTablePoorSoilConditionFrameRootPilesWeightColumn', 0, -1, -1),
(1106, 'LookupTableWeightColumn', 'LookupTableWeightColumn', 13000, 4010, 3, 0, 'LookupTableWeightColumn', 0, -1, -1);
CREATE TABLE LookupTableMainStructureWeight (LookUpRowID INT, [LookupTableAverageSoilConditionFrameRootPilesWeightColumn] DOUBLE, [LookupTableFrameTrawlPilesWeightColumn] DOUBLE, [LookupTableGoodSoilConditionFrameRootPilesWeightColumn] DOUBLE, [LookupTableNumberOfTerminationsColumn] DOUBLE, [LookupTablePoorSoilConditionFrameRootPilesWeightColumn] DOUBLE, [LookupTableWeightColumn] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO LookupTableMainStructureWeight VALUES
(1, 1, 1, 1, 0, 1, 1, 0, NULL, NULL, NULL),
(2, 1, 1, 1, 1000000, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE OffshoreGasDisposalMethodMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO OffshoreGasDisposalMethodMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(5080610, 'Column5080610', 'Column5080610', 37000, 20030, 3, 0, 'Column5080610', 0, -1, -1),
(5080611, 'Column5080611', 'Column5080611', 0, 0, 3, 0, 'Column5080611', 0, -1, -1);
CREATE TABLE OffshoreGasDisposalMethod (LookUpRowID INT, [Column5080610] DOUBLE, [Column5080611] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO OffshoreGasDisposalMethod VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE Op_PlatDevLearningPPMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO Op_PlatDevLearningPPMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(102024, 'Learn_102024', 'Learn_102024', 0, 0, 3, 0, 'Learn_102024', 0, -1, -1),
(102025, 'NumberOfWellsPerRig_102025', 'NumberOfWellsPerRig_102025', 0, 0, 3, 0, 'NumberOfWellsPerRig_102025', 0, -1, -1),
(102026, 'NumberOfWellsPerRig_102026', 'NumberOfWellsPerRig_102026', 0, 0, 3, 0, 'NumberOfWellsPerRig_102026', 0, -1, -1),
(102118, 'Learn_102118', 'Learn_102118', 0, 0, 3, 0, 'Learn_102118', 0, -1, -1),
(102119, 'Number', 'Number', 0, 0, 3, 0, 'Number', 0, -1, -1);
CREATE TABLE Op_PlatDevLearningPP (LookUpRowID INT, [Learn_102024] DOUBLE, [NumberOfWellsPerRig_102025] DOUBLE, [NumberOfWellsPerRig_102026] DOUBLE, [Learn_102118] DOUBLE, [Number] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO Op_PlatDevLearningPP VALUES
(1, 0, 1, 1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE PPDrillDevMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO PPDrillDevMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(102024, 'Learn_102024', 'Learn_102024', 0, 0, 3, 0, 'Learn_102024', 0, -1, -1),
(102025, 'NumberOfWellsPerRig_102025', 'NumberOfWellsPerRig_102025', 0, 0, 3, 0, 'NumberOfWellsPerRig_102025', 0, -1, -1),
(102026, 'NumberOfWellsPerRig_102026', 'NumberOfWellsPerRig_102026', 0, 0, 3, 0, 'NumberOfWellsPerRig_102026', 0, -1, -1),
(102118, 'Learn_102118', 'Learn_102118', 0, 0, 3, 0, 'Learn_102118', 0, -1, -1),
(102119, 'Number', 'Number', 0, 0, 3, 0, 'Number', 0, -1, -1);
CREATE TABLE PPDrillDev (LookUpRowID INT, [Learn_102024] DOUBLE, [NumberOfWellsPerRig_102025] DOUBLE, [NumberOfWellsPerRig_102026] DOUBLE, [Learn_102118] DOUBLE, [Number] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO PPDrillDev VALUES
(1, 0, 1, 1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1000000, 1, 0, NULL, NULL, NULL);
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
CREATE TABLE PipelineColumnNamesMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO PipelineColumnNamesMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(102600, 'DiameterCol', 'DiameterCol', 1000, 1070, 3, 0, 'DiameterCol', 0, -1, -1),
(102601, 'ReducerCol', 'ReducerCol', 6000, 2000, 3, 0, 'ReducerCol', 0, -1, -1),
(102602, 'MeteringCol', 'MeteringCol', 6000, 2000, 3, 0, 'MeteringCol', 0, -1, -1),
(102603, 'PigLauncherCol', 'PigLauncherCol', 6000, 2000, 3, 0, 'PigLauncherCol', 0, -1, -1),
(102604, 'PigReceiverCol', 'PigReceiverCol', 6000, 2000, 3, 0, 'PigReceiverCol', 0, -1, -1),
(102605, 'SectionatingCol', 'SectionatingCol', 6000, 2000, 3, 0, 'SectionatingCol', 0, -1, -1);
CREATE TABLE PipelineColumnNames (LookUpRowID INT, [DiameterCol] DOUBLE, [ReducerCol] DOUBLE, [MeteringCol] DOUBLE, [PigLauncherCol] DOUBLE, [PigReceiverCol] DOUBLE, [SectionatingCol] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO PipelineColumnNames VALUES
(1, 0, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE SteelConstruction_TerrainFactorArcticTundraMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO SteelConstruction_TerrainFactorArcticTundraMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(25100201, 'Column25100201', 'Column25100201', 1000, 1070, 3, 0, 'Column25100201', 0, -1, -1),
(25100231, 'Column25100231', 'Column25100231', 48000, 27010, 3, 0, 'Column25100231', 0, -1, -1),
(25100301, 'Column25100301', 'Column25100301', 1000, 1070, 3, 0, 'Column25100301', 0, -1, -1),
(25100331, 'Column25100331', 'Column25100331', 48000, 27010, 3, 0, 'Column25100331', 0, -1, -1),
(25100401, 'Column25100401', 'Column25100401', 1000, 1070, 3, 0, 'Column25100401', 0, -1, -1),
(25100431, 'Column25100431', 'Column25100431', 48000, 27010, 3, 0, 'Column25100431', 0, -1, -1),
(25100501, 'Column25100501', 'Column25100501', 1000, 1070, 3, 0, 'Column25100501', 0, -1, -1),
(25100531, 'Column25100531', 'Column25100531', 48000, 27010, 3, 0, 'Column25100531', 0, -1, -1),
(25100601, 'Column25100601', 'Column25100601', 1000, 1070, 3, 0, 'Column25100601', 0, -1, -1),
(25100631, 'Column25100631', 'Column25100631', 48000, 27010, 3, 0, 'Column25100631', 0, -1, -1),
(25100701, 'Column25100701', 'Column25100701', 1000, 1070, 3, 0, 'Column25100701', 0, -1, -1),
(25100731, 'Column25100731', 'Column25100731', 48000, 27010, 3, 0, 'Column25100731', 0, -1, -1),
(25100801, 'Column25100801', 'Column25100801', 1000, 1070, 3, 0, 'Column25100801', 0, -1, -1),
(25100831, 'Column25100831', 'Column25100831', 48000, 27010, 3, 0, 'Column25100831', 0, -1, -1);
CREATE TABLE SteelConstruction_TerrainFactorArcticTundra (LookUpRowID INT, [Column25100201] DOUBLE, [Column25100231] DOUBLE, [Column25100301] DOUBLE, [Column25100331] DOUBLE, [Column25100401] DOUBLE, [Column25100431] DOUBLE, [Column25100501] DOUBLE, [Column25100531] DOUBLE, [Column25100601] DOUBLE, [Column25100631] DOUBLE, [Column25100701] DOUBLE, [Column25100731] DOUBLE, [Column25100801] DOUBLE, [Column25100831] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO SteelConstruction_TerrainFactorArcticTundra VALUES
(1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE SteelConstruction_TerrainFactorDesertMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO SteelConstruction_TerrainFactorDesertMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(25100201, 'Column25100201', 'Column25100201', 1000, 1070, 3, 0, 'Column25100201', 0, -1, -1),
(25100231, 'Column25100231', 'Column25100231', 48000, 27010, 3, 0, 'Column25100231', 0, -1, -1),
(25100301, 'Column25100301', 'Column25100301', 1000, 1070, 3, 0, 'Column25100301', 0, -1, -1),
(25100331, 'Column25100331', 'Column25100331', 48000, 27010, 3, 0, 'Column25100331', 0, -1, -1),
(25100401, 'Column25100401', 'Column25100401', 1000, 1070, 3, 0, 'Column25100401', 0, -1, -1),
(25100431, 'Column25100431', 'Column25100431', 48000, 27010, 3, 0, 'Column25100431', 0, -1, -1),
(25100501, 'Column25100501', 'Column25100501', 1000, 1070, 3, 0, 'Column25100501', 0, -1, -1),
(25100531, 'Column25100531', 'Column25100531', 48000, 27010, 3, 0, 'Column25100531', 0, -1, -1),
(25100601, 'Column25100601', 'Column25100601', 1000, 1070, 3, 0, 'Column25100601', 0, -1, -1),
(25100631, 'Column25100631', 'Column25100631', 48000, 27010, 3, 0, 'Column25100631', 0, -1, -1),
(25100701, 'Column25100701', 'Column25100701', 1000, 1070, 3, 0, 'Column25100701', 0, -1, -1),
(25100731, 'Column25100731', 'Column25100731', 48000, 27010, 3, 0, 'Column25100731', 0, -1, -1),
(25100801, 'Column25100801', 'Column25100801', 1000, 1070, 3, 0, 'Column25100801', 0, -1, -1),
(25100831, 'Column25100831', 'Column25100831', 48000, 27010, 3, 0, 'Column25100831', 0, -1, -1);
CREATE TABLE SteelConstruction_TerrainFactorDesert (LookUpRowID INT, [Column25100201] DOUBLE, [Column25100231] DOUBLE, [Column25100301] DOUBLE, [Column25100331] DOUBLE, [Column25100401] DOUBLE, [Column25100431] DOUBLE, [Column25100501] DOUBLE, [Column25100531] DOUBLE, [Column25100601] DOUBLE, [Column25100631] DOUBLE, [Column25100701] DOUBLE, [Column25100731] DOUBLE, [Column25100801] DOUBLE, [Column25100831] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO SteelConstruction_TerrainFactorDesert VALUES
(1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE SteelConstruction_TerrainFactorGrasslandMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO SteelConstruction_TerrainFactorGrasslandMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(25100201, 'Column25100201', 'Column25100201', 1000, 1070, 3, 0, 'Column25100201', 0, -1, -1),
(25100231, 'Column25100231', 'Column25100231', 48000, 27010, 3, 0, 'Column25100231', 0, -1, -1),
(25100301, 'Column25100301', 'Column25100301', 1000, 1070, 3, 0, 'Column25100301', 0, -1, -1),
(25100331, 'Column25100331', 'Column25100331', 48000, 27010, 3, 0, 'Column25100331', 0, -1, -1),
(25100401, 'Column25100401', 'Column25100401', 1000, 1070, 3, 0, 'Column25100401', 0, -1, -1),
(25100431, 'Column25100431', 'Column25100431', 48000, 27010, 3, 0, 'Column25100431', 0, -1, -1),
(25100501, 'Column25100501', 'Column25100501', 1000, 1070, 3, 0, 'Column25100501', 0, -1, -1),
(25100531, 'Column25100531', 'Column25100531', 48000, 27010, 3, 0, 'Column25100531', 0, -1, -1),
(25100601, 'Column25100601', 'Column25100601', 1000, 1070, 3, 0, 'Column25100601', 0, -1, -1),
(25100631, 'Column25100631', 'Column25100631', 48000, 27010, 3, 0, 'Column25100631', 0, -1, -1),
(25100701, 'Column25100701', 'Column25100701', 1000, 1070, 3, 0, 'Column25100701', 0, -1, -1),
(25100731, 'Column25100731', 'Column25100731', 48000, 27010, 3, 0, 'Column25100731', 0, -1, -1),
(25100801, 'Column25100801', 'Column25100801', 1000, 1070, 3, 0, 'Column25100801', 0, -1, -1),
(25100831, 'Column25100831', 'Column25100831', 48000, 27010, 3, 0, 'Column25100831', 0, -1, -1);
CREATE TABLE SteelConstruction_TerrainFactorGrassland (LookUpRowID INT, [Column25100201] DOUBLE, [Column25100231] DOUBLE, [Column25100301] DOUBLE, [Column25100331] DOUBLE, [Column25100401] DOUBLE, [Column25100431] DOUBLE, [Column25100501] DOUBLE, [Column25100531] DOUBLE, [Column25100601] DOUBLE, [Column25100631] DOUBLE, [Column25100701] DOUBLE, [Column25100731] DOUBLE, [Column25100801] DOUBLE, [Column25100831] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO SteelConstruction_TerrainFactorGrassland VALUES
(1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE SteelConstruction_TerrainFactorJungleMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO SteelConstruction_TerrainFactorJungleMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(25100201, 'Column25100201', 'Column25100201', 1000, 1070, 3, 0, 'Column25100201', 0, -1, -1),
(25100231, 'Column25100231', 'Column25100231', 48000, 27010, 3, 0, 'Column25100231', 0, -1, -1),
(25100301, 'Column25100301', 'Column25100301', 1000, 1070, 3, 0, 'Column25100301', 0, -1, -1),
(25100331, 'Column25100331', 'Column25100331', 48000, 27010, 3, 0, 'Column25100331', 0, -1, -1),
(25100401, 'Column25100401', 'Column25100401', 1000, 1070, 3, 0, 'Column25100401', 0, -1, -1),
(25100431, 'Column25100431', 'Column25100431', 48000, 27010, 3, 0, 'Column25100431', 0, -1, -1),
(25100501, 'Column25100501', 'Column25100501', 1000, 1070, 3, 0, 'Column25100501', 0, -1, -1),
(25100531, 'Column25100531', 'Column25100531', 48000, 27010, 3, 0, 'Column25100531', 0, -1, -1),
(25100601, 'Column25100601', 'Column25100601', 1000, 1070, 3, 0, 'Column25100601', 0, -1, -1),
(25100631, 'Column25100631', 'Column25100631', 48000, 27010, 3, 0, 'Column25100631', 0, -1, -1),
(25100701, 'Column25100701', 'Column25100701', 1000, 1070, 3, 0, 'Column25100701', 0, -1, -1),
(25100731, 'Column25100731', 'Column25100731', 48000, 27010, 3, 0, 'Column25100731', 0, -1, -1),
(25100801, 'Column25100801', 'Column25100801', 1000, 1070, 3, 0, 'Column25100801', 0, -1, -1),
(25100831, 'Column25100831', 'Column25100831', 48000, 27010, 3, 0, 'Column25100831', 0, -1, -1);
CREATE TABLE SteelConstruction_TerrainFactorJungle (LookUpRowID INT, [Column25100201] DOUBLE, [Column25100231] DOUBLE, [Column25100301] DOUBLE, [Column25100331] DOUBLE, [Column25100401] DOUBLE, [Column25100431] DOUBLE, [Column25100501] DOUBLE, [Column25100531] DOUBLE, [Column25100601] DOUBLE, [Column25100631] DOUBLE, [Column25100701] DOUBLE, [Column25100731] DOUBLE, [Column25100801] DOUBLE, [Column25100831] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO SteelConstruction_TerrainFactorJungle VALUES
(1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE SteelConstruction_TerrainFactorMountainsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO SteelConstruction_TerrainFactorMountainsMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(25100201, 'Column25100201', 'Column25100201', 1000, 1070, 3, 0, 'Column25100201', 0, -1, -1),
(25100231, 'Column25100231', 'Column25100231', 48000, 27010, 3, 0, 'Column25100231', 0, -1, -1),
(25100301, 'Column25100301', 'Column25100301', 1000, 1070, 3, 0, 'Column25100301', 0, -1, -1),
(25100331, 'Column25100331', 'Column25100331', 48000, 27010, 3, 0, 'Column25100331', 0, -1, -1),
(25100401, 'Column25100401', 'Column25100401', 1000, 1070, 3, 0, 'Column25100401', 0, -1, -1),
(25100431, 'Column25100431', 'Column25100431', 48000, 27010, 3, 0, 'Column25100431', 0, -1, -1),
(25100501, 'Column25100501', 'Column25100501', 1000, 1070, 3, 0, 'Column25100501', 0, -1, -1),
(25100531, 'Column25100531', 'Column25100531', 48000, 27010, 3, 0, 'Column25100531', 0, -1, -1),
(25100601, 'Column25100601', 'Column25100601', 1000, 1070, 3, 0, 'Column25100601', 0, -1, -1),
(25100631, 'Column25100631', 'Column25100631', 48000, 27010, 3, 0, 'Column25100631', 0, -1, -1),
(25100701, 'Column25100701', 'Column25100701', 1000, 1070, 3, 0, 'Column25100701', 0, -1, -1),
(25100731, 'Column25100731', 'Column25100731', 48000, 27010, 3, 0, 'Column25100731', 0, -1, -1),
(25100801, 'Column25100801', 'Column25100801', 1000, 1070, 3, 0, 'Column25100801', 0, -1, -1),
(25100831, 'Column25100831', 'Column25100831', 48000, 27010, 3, 0, 'Column25100831', 0, -1, -1);
CREATE TABLE SteelConstruction_TerrainFactorMountains (LookUpRowID INT, [Column25100201] DOUBLE, [Column25100231] DOUBLE, [Column25100301] DOUBLE, [Column25100331] DOUBLE, [Column25100401] DOUBLE, [Column25100431] DOUBLE, [Column25100501] DOUBLE, [Column25100531] DOUBLE, [Column25100601] DOUBLE, [Column25100631] DOUBLE, [Column25100701] DOUBLE, [Column25100731] DOUBLE, [Column25100801] DOUBLE, [Column25100831] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO SteelConstruction_TerrainFactorMountains VALUES
(1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE SteelConstruction_TerrainFactorSwampMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO SteelConstruction_TerrainFactorSwampMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(25100201, 'Column25100201', 'Column25100201', 1000, 1070, 3, 0, 'Column25100201', 0, -1, -1),
(25100231, 'Column25100231', 'Column25100231', 48000, 27010, 3, 0, 'Column25100231', 0, -1, -1),
(25100301, 'Column25100301', 'Column25100301', 1000, 1070, 3, 0, 'Column25100301', 0, -1, -1),
(25100331, 'Column25100331', 'Column25100331', 48000, 27010, 3, 0, 'Column25100331', 0, -1, -1),
(25100401, 'Column25100401', 'Column25100401', 1000, 1070, 3, 0, 'Column25100401', 0, -1, -1),
(25100431, 'Column25100431', 'Column25100431', 48000, 27010, 3, 0, 'Column25100431', 0, -1, -1),
(25100501, 'Column25100501', 'Column25100501', 1000, 1070, 3, 0, 'Column25100501', 0, -1, -1),
(25100531, 'Column25100531', 'Column25100531', 48000, 27010, 3, 0, 'Column25100531', 0, -1, -1),
(25100601, 'Column25100601', 'Column25100601', 1000, 1070, 3, 0, 'Column25100601', 0, -1, -1),
(25100631, 'Column25100631', 'Column25100631', 48000, 27010, 3, 0, 'Column25100631', 0, -1, -1),
(25100701, 'Column25100701', 'Column25100701', 1000, 1070, 3, 0, 'Column25100701', 0, -1, -1),
(25100731, 'Column25100731', 'Column25100731', 48000, 27010, 3, 0, 'Column25100731', 0, -1, -1),
(25100801, 'Column25100801', 'Column25100801', 1000, 1070, 3, 0, 'Column25100801', 0, -1, -1),
(25100831, 'Column25100831', 'Column25100831', 48000, 27010, 3, 0, 'Column25100831', 0, -1, -1);
CREATE TABLE SteelConstruction_TerrainFactorSwamp (LookUpRowID INT, [Column25100201] DOUBLE, [Column25100231] DOUBLE, [Column25100301] DOUBLE, [Column25100331] DOUBLE, [Column25100401] DOUBLE, [Column25100431] DOUBLE, [Column25100501] DOUBLE, [Column25100531] DOUBLE, [Column25100601] DOUBLE, [Column25100631] DOUBLE, [Column25100701] DOUBLE, [Column25100731] DOUBLE, [Column25100801] DOUBLE, [Column25100831] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO SteelConstruction_TerrainFactorSwamp VALUES
(1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE SteelConstruction_TerrainFactorUrbanMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO SteelConstruction_TerrainFactorUrbanMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(25100201, 'Column25100201', 'Column25100201', 1000, 1070, 3, 0, 'Column25100201', 0, -1, -1),
(25100231, 'Column25100231', 'Column25100231', 48000, 27010, 3, 0, 'Column25100231', 0, -1, -1),
(25100301, 'Column25100301', 'Column25100301', 1000, 1070, 3, 0, 'Column25100301', 0, -1, -1),
(25100331, 'Column25100331', 'Column25100331', 48000, 27010, 3, 0, 'Column25100331', 0, -1, -1),
(25100401, 'Column25100401', 'Column25100401', 1000, 1070, 3, 0, 'Column25100401', 0, -1, -1),
(25100431, 'Column25100431', 'Column25100431', 48000, 27010, 3, 0, 'Column25100431', 0, -1, -1),
(25100501, 'Column25100501', 'Column25100501', 1000, 1070, 3, 0, 'Column25100501', 0, -1, -1),
(25100531, 'Column25100531', 'Column25100531', 48000, 27010, 3, 0, 'Column25100531', 0, -1, -1),
(25100601, 'Column25100601', 'Column25100601', 1000, 1070, 3, 0, 'Column25100601', 0, -1, -1),
(25100631, 'Column25100631', 'Column25100631', 48000, 27010, 3, 0, 'Column25100631', 0, -1, -1),
(25100701, 'Column25100701', 'Column25100701', 1000, 1070, 3, 0, 'Column25100701', 0, -1, -1),
(25100731, 'Column25100731', 'Column25100731', 48000, 27010, 3, 0, 'Column25100731', 0, -1, -1),
(25100801, 'Column25100801', 'Column25100801', 1000, 1070, 3, 0, 'Column25100801', 0, -1, -1),
(25100831, 'Column25100831', 'Column25100831', 48000, 27010, 3, 0, 'Column25100831', 0, -1, -1);
CREATE TABLE SteelConstruction_TerrainFactorUrban (LookUpRowID INT, [Column25100201] DOUBLE, [Column25100231] DOUBLE, [Column25100301] DOUBLE, [Column25100331] DOUBLE, [Column25100401] DOUBLE, [Column25100431] DOUBLE, [Column25100501] DOUBLE, [Column25100531] DOUBLE, [Column25100601] DOUBLE, [Column25100631] DOUBLE, [Column25100701] DOUBLE, [Column25100731] DOUBLE, [Column25100801] DOUBLE, [Column25100831] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO SteelConstruction_TerrainFactorUrban VALUES
(1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE TabCommsControlWeightMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabCommsControlWeightMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(1048000, 't10000', 't10000', 0, 0, 3, 0, 't10000', 0, -1, -1),
(1048001, 't10001', 't10001', 13000, 4010, 3, 0, 't10001', 0, -1, -1),
(1048002, 't10002', 't10002', 13000, 4010, 3, 0, 't10002', 0, -1, -1),
(1048003, 't10003', 't10003', 13000, 4010, 3, 0, 't10003', 0, -1, -1),
(1048004, 't10004', 't10004', 13000, 4010, 3, 0, 't10004', 0, -1, -1),
(1048005, 't10005', 't10005', 13000, 4010, 3, 0, 't10005', 0, -1, -1),
(1048006, 't10006', 't10006', 13000, 4010, 3, 0, 't10006', 0, -1, -1),
(1048007, 't10007', 't10007', 13000, 4010, 3, 0, 't10007', 0, -1, -1),
(1048008, 't10008', 't10008', 13000, 4010, 3, 0, 't10008', 0, -1, -1),
(1048009, 't10009', 't10009', 13000, 4010, 3, 0, 't10009', 0, -1, -1),
(1048010, 't10010', 't10010', 13000, 4010, 3, 0, 't10010', 0, -1, -1),
(1048011, 't10011', 't10011', 13000, 4010, 3, 0, 't10011', 0, -1, -1);
CREATE TABLE TabCommsControlWeight (LookUpRowID INT, [t10000] DOUBLE, [t10001] DOUBLE, [t10002] DOUBLE, [t10003] DOUBLE, [t10004] DOUBLE, [t10005] DOUBLE, [t10006] DOUBLE, [t10007] DOUBLE, [t10008] DOUBLE, [t10009] DOUBLE, [t10010] DOUBLE, [t10011] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabCommsControlWeight VALUES
(1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL);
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
CREATE TABLE TabPPDRPlatDevCompleteMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabPPDRPlatDevCompleteMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100988, 'Depth_100988', 'Depth_100988', 1000, 1000, 3, 0, 'Depth_100988', 0, -1, -1),
(100989, 'Duration_100989', 'Duration_100989', 22000, 6030, 3, 0, 'Duration_100989', 0, -1, -1),
(100990, 'Depth_100990', 'Depth_100990', 1000, 1000, 3, 0, 'Depth_100990', 0, -1, -1),
(100991, 'Duration_100991', 'Duration_100991', 22000, 6030, 3, 0, 'Duration_100991', 0, -1, -1),
(100992, 'Depth_100992', 'Depth_100992', 1000, 1000, 3, 0, 'Depth_100992', 0, -1, -1),
(100993, 'Duration_100993', 'Duration_100993', 22000, 6030, 3, 0, 'Duration_100993', 0, -1, -1);
CREATE TABLE TabPPDRPlatDevComplete (LookUpRowID INT, [Depth_100988] DOUBLE, [Duration_100989] DOUBLE, [Depth_100990] DOUBLE, [Duration_100991] DOUBLE, [Depth_100992] DOUBLE, [Duration_100993] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabPPDRPlatDevComplete VALUES
(1, 0, 1, 0, 1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1000000, 1, 1000000, 1, 0, NULL, NULL, NULL);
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
CREATE TABLE TabSSMPPDesProjManMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabSSMPPDesProjManMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(62531, 'MppPumpCount', 'MppPumpCount', 0, 0, 3, 0, 'MppPumpCount', 0, -1, -1),
(102045, 'tblDesign', 'tblDesign', 27000, 12020, 3, 0, 'tblDesign', 0, -1, -1),
(102046, 'tblDesignKeito', 'tblDesignKeito', 27000, 12020, 3, 0, 'tblDesignKeito', 0, -1, -1),
(102047, 'tblProjectManagement', 'tblProjectManagement', 27000, 12020, 3, 0, 'tblProjectManagement', 0, -1, -1);
CREATE TABLE TabSSMPPDesProjMan (LookUpRowID INT, [MppPumpCount] DOUBLE, [tblDesign] DOUBLE, [tblDesignKeito] DOUBLE, [tblProjectManagement] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabSSMPPDesProjMan VALUES
(1, 0, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE TabSSMPPEfficiencyMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabSSMPPEfficiencyMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(63031, 'MppGvf', 'MppGvf', 0, 0, 3, 0, 'MppGvf', 0, -1, -1),
(63061, 'MppEfficiency', 'MppEfficiency', 0, 0, 3, 0, 'MppEfficiency', 0, -1, -1);
CREATE TABLE TabSSMPPEfficiency (LookUpRowID INT, [MppGvf] DOUBLE, [MppEfficiency] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabSSMPPEfficiency VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE TabSSMPPStationMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabSSMPPStationMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(62031, 'PowerPerPump', 'PowerPerPump', 15000, 7020, 3, 0, 'PowerPerPump', 0, -1, -1),
(62061, 'PumpWeight', 'PumpWeight', 13000, 4010, 3, 0, 'PumpWeight', 0, -1, -1),
(62091, 'MotorWeight', 'MotorWeight', 13000, 4010, 3, 0, 'MotorWeight', 0, -1, -1),
(62121, 'ModuleFrameWeight', 'ModuleFrameWeight', 13000, 4010, 3, 0, 'ModuleFrameWeight', 0, -1, -1),
(62151, 'StationFrameWeight', 'StationFrameWeight', 13000, 4010, 3, 0, 'StationFrameWeight', 0, -1, -1),
(62181, 'StationPipingValvesWeight', 'StationPipingValvesWeight', 13000, 4010, 3, 0, 'StationPipingValvesWeight', 0, -1, -1);
CREATE TABLE TabSSMPPStation (LookUpRowID INT, [PowerPerPump] DOUBLE, [PumpWeight] DOUBLE, [MotorWeight] DOUBLE, [ModuleFrameWeight] DOUBLE, [StationFrameWeight] DOUBLE, [StationPipingValvesWeight] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabSSMPPStation VALUES
(1, 0, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE TabSSMPPStructureMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabSSMPPStructureMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(62231, 'StationWeight', 'StationWeight', 13000, 4010, 3, 0, 'StationWeight', 0, -1, -1),
(102056, 'tblAverageSoilCondition', 'tblAverageSoilCondition', 13000, 4010, 3, 0, 'tblAverageSoilCondition', 0, -1, -1),
(102057, 'tblGoodSoilCondition', 'tblGoodSoilCondition', 13000, 4010, 3, 0, 'tblGoodSoilCondition', 0, -1, -1),
(102059, 'tblPoorSoilCondition', 'tblPoorSoilCondition', 13000, 4010, 3, 0, 'tblPoorSoilCondition', 0, -1, -1),
(102060, 'tblProtectionFrameWeight', 'tblProtectionFrameWeight', 13000, 4010, 3, 0, 'tblProtectionFrameWeight', 0, -1, -1);
CREATE TABLE TabSSMPPStructure (LookUpRowID INT, [StationWeight] DOUBLE, [tblAverageSoilCondition] DOUBLE, [tblGoodSoilCondition] DOUBLE, [tblPoorSoilCondition] DOUBLE, [tblProtectionFrameWeight] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabSSMPPStructure VALUES
(1, 0, 1, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE TabSSTXMPPPowerSupplyMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabSSTXMPPPowerSupplyMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(102062, 'tblStepUpTransformerWeightList', 'tblStepUpTransformerWeightList', 13000, 4010, 3, 0, 'tblStepUpTransformerWeightList', 0, -1, -1),
(102064, 'tblVariableSpeedDriveWeightList', 'tblVariableSpeedDriveWeightList', 13000, 4010, 3, 0, 'tblVariableSpeedDriveWeightList', 0, -1, -1),
(440811, 'PowerPerPump', 'PowerPerPump', 15000, 7020, 3, 0, 'PowerPerPump', 0, -1, -1);
CREATE TABLE TabSSTXMPPPowerSupply (LookUpRowID INT, [tblStepUpTransformerWeightList] DOUBLE, [tblVariableSpeedDriveWeightList] DOUBLE, [PowerPerPump] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabSSTXMPPPowerSupply VALUES
(1, 1, 1, 0, 0, NULL, NULL, NULL),
(2, 1, 1, 1000000, 0, NULL, NULL, NULL);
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
CREATE TABLE TabTXPrimaryIntegratedLWMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabTXPrimaryIntegratedLWMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(102071, 'JacketLiteTopMetaJacketLiteTopTotalG_te', 'JacketLiteTopMetaJacketLiteTopTotalG_te', 13000, 4010, 3, 0, 'JacketLiteTopMetaJacketLiteTopTotalG_te', 0, -1, -1),
(102072, 'MetaGbswithTripodStdTop_te', 'MetaGbswithTripodStdTop_te', 13000, 4010, 3, 0, 'MetaGbswithTripodStdTop_te', 0, -1, -1),
(102073, 'MetaGbswithoutTripodStdTop_te', 'MetaGbswithoutTripodStdTop_te', 13000, 4010, 3, 0, 'MetaGbswithoutTripodStdTop_te', 0, -1, -1),
(102075, 'MetaIntegratedTotalG_te', 'MetaIntegratedTotalG_te', 13000, 4010, 3, 0, 'MetaIntegratedTotalG_te', 0, -1, -1),
(102076, 'MetaJacketLiteTop_te', 'MetaJacketLiteTop_te', 13000, 4010, 3, 0, 'MetaJacketLiteTop_te', 0, -1, -1),
(102077, 'MetaJacket_te', 'MetaJacket_te', 13000, 4010, 3, 0, 'MetaJacket_te', 0, -1, -1),
(102078, 'MetaTLPsparStdTop_te', 'MetaTLPsparStdTop_te', 13000, 4010, 3, 0, 'MetaTLPsparStdTop_te', 0, -1, -1),
(102079, 'FloatingFacilitiesTLPsparH_te', 'FloatingFacilitiesTLPsparH_te', 13000, 4010, 3, 0, 'FloatingFacilitiesTLPsparH_te', 0, -1, -1),
(102080, 'GbsnotripodmFixedPlatformG_te', 'GbsnotripodmFixedPlatformG_te', 13000, 4010, 3, 0, 'GbsnotripodmFixedPlatformG_te', 0, -1, -1),
(102081, 'GbstripodmFixedPlatformG_te', 'GbstripodmFixedPlatformG_te', 13000, 4010, 3, 0, 'GbstripodmFixedPlatformG_te', 0, -1, -1),
(102082, 'JacketmFixedPlatformG_te', 'JacketmFixedPlatformG_te', 13000, 4010, 3, 0, 'JacketmFixedPlatformG_te', 0, -1, -1),
(102085, 'BargeH_te', 'BargeH_te', 13000, 4010, 3, 0, 'BargeH_te', 0, -1, -1),
(102086, 'ModularCHfixedpipebridges_te', 'ModularCHfixedpipebridges_te', 13000, 4010, 3, 0, 'ModularCHfixedpipebridges_te', 0, -1, -1),
(102089, 'Semisub_LA_Conversions_te', 'Semisub_LA_Conversions_te', 13000, 4010, 3, 0, 'Semisub_LA_Conversions_te', 0, -1, -1),
(102090, 'Semisub_LA_newbuilds_te', 'Semisub_LA_newbuilds_te', 13000, 4010, 3, 0, 'Semisub_LA_newbuilds_te', 0, -1, -1),
(102091, 'TankerLAConversionsshipshapeaft_te', 'TankerLAConversionsshipshapeaft_te', 13000, 4010, 3, 0, 'TankerLAConversionsshipshapeaft_te', 0, -1, -1),
(102092, 'TankerLAnewbuildscustomaft_te', 'TankerLAnewbuildscustomaft_te', 13000, 4010, 3, 0, 'TankerLAnewbuildscustomaft_te', 0, -1, -1),
(102093, 'TankerLAnewbuildsshipshESP_te', 'TankerLAnewbuildsshipshESP_te', 13000, 4010, 3, 0, 'TankerLAnewbuildsshipshESP_te', 0, -1, -1);
CREATE TABLE TabTXPrimaryIntegratedLW (LookUpRowID INT, [JacketLiteTopMetaJacketLiteTopTotalG_te] DOUBLE, [MetaGbswithTripodStdTop_te] DOUBLE, [MetaGbswithoutTripodStdTop_te] DOUBLE, [MetaIntegratedTotalG_te] DOUBLE, [MetaJacketLiteTop_te] DOUBLE, [MetaJacket_te] DOUBLE, [MetaTLPsparStdTop_te] DOUBLE, [FloatingFacilitiesTLPsparH_te] DOUBLE, [GbsnotripodmFixedPlatformG_te] DOUBLE, [GbstripodmFixedPlatformG_te] DOUBLE, [JacketmFixedPlatformG_te] DOUBLE, [BargeH_te] DOUBLE, [ModularCHfixedpipebridges_te] DOUBLE, [Semisub_LA_Conversions_te] DOUBLE, [Semisub_LA_newbuilds_te] DOUBLE, [TankerLAConversionsshipshapeaft_te] DOUBLE, [TankerLAnewbuildscustomaft_te] DOUBLE, [TankerLAnewbuildsshipshESP_te] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabTXPrimaryIntegratedLW VALUES
(1, 0, 1, 1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE TabTXPrimaryModularMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabTXPrimaryModularMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(102072, 'MetaGbswithTripodStdTop_te', 'MetaGbswithTripodStdTop_te', 13000, 4010, 3, 0, 'MetaGbswithTripodStdTop_te', 0, -1, -1),
(102073, 'MetaGbswithoutTripodStdTop_te', 'MetaGbswithoutTripodStdTop_te', 13000, 4010, 3, 0, 'MetaGbswithoutTripodStdTop_te', 0, -1, -1),
(102076, 'MetaJacketLiteTop_te', 'MetaJacketLiteTop_te', 13000, 4010, 3, 0, 'MetaJacketLiteTop_te', 0, -1, -1),
(102077, 'MetaJacket_te', 'MetaJacket_te', 13000, 4010, 3, 0, 'MetaJacket_te', 0, -1, -1),
(102078, 'MetaTLPsparStdTop_te', 'MetaTLPsparStdTop_te', 13000, 4010, 3, 0, 'MetaTLPsparStdTop_te', 0, -1, -1),
(102079, 'FloatingFacilitiesTLPsparH_te', 'FloatingFacilitiesTLPsparH_te', 13000, 4010, 3, 0, 'FloatingFacilitiesTLPsparH_te', 0, -1, -1),
(102080, 'GbsnotripodmFixedPlatformG_te', 'GbsnotripodmFixedPlatformG_te', 13000, 4010, 3, 0, 'GbsnotripodmFixedPlatformG_te', 0, -1, -1),
(102081, 'GbstripodmFixedPlatformG_te', 'GbstripodmFixedPlatformG_te', 13000, 4010, 3, 0, 'GbstripodmFixedPlatformG_te', 0, -1, -1),
(102082, 'JacketmFixedPlatformG_te', 'JacketmFixedPlatformG_te', 13000, 4010, 3, 0, 'JacketmFixedPlatformG_te', 0, -1, -1),
(102083, 'ModularTotalG_k', 'ModularTotalG_k', 13000, 4010, 3, 0, 'ModularTotalG_k', 0, -1, -1),
(102085, 'BargeH_te', 'BargeH_te', 13000, 4010, 3, 0, 'BargeH_te', 0, -1, -1),
(102086, 'ModularCHfixedpipebridges_te', 'ModularCHfixedpipebridges_te', 13000, 4010, 3, 0, 'ModularCHfixedpipebridges_te', 0, -1, -1),
(102089, 'Semisub_LA_Conversions_te', 'Semisub_LA_Conversions_te', 13000, 4010, 3, 0, 'Semisub_LA_Conversions_te', 0, -1, -1),
(102090, 'Semisub_LA_newbuilds_te', 'Semisub_LA_newbuilds_te', 13000, 4010, 3, 0, 'Semisub_LA_newbuilds_te', 0, -1, -1),
(102091, 'TankerLAConversionsshipshapeaft_te', 'TankerLAConversionsshipshapeaft_te', 13000, 4010, 3, 0, 'TankerLAConversionsshipshapeaft_te', 0, -1, -1),
(102092, 'TankerLAnewbuildscustomaft_te', 'TankerLAnewbuildscustomaft_te', 13000, 4010, 3, 0, 'TankerLAnewbuildscustomaft_te', 0, -1, -1),
(102093, 'TankerLAnewbuildsshipshESP_te', 'TankerLAnewbuildsshipshESP_te', 13000, 4010, 3, 0, 'TankerLAnewbuildsshipshESP_te', 0, -1, -1);
CREATE TABLE TabTXPrimaryModular (LookUpRowID INT, [MetaGbswithTripodStdTop_te] DOUBLE, [MetaGbswithoutTripodStdTop_te] DOUBLE, [MetaJacketLiteTop_te] DOUBLE, [MetaJacket_te] DOUBLE, [MetaTLPsparStdTop_te] DOUBLE, [FloatingFacilitiesTLPsparH_te] DOUBLE, [GbsnotripodmFixedPlatformG_te] DOUBLE, [GbstripodmFixedPlatformG_te] DOUBLE, [JacketmFixedPlatformG_te] DOUBLE, [ModularTotalG_k] DOUBLE, [BargeH_te] DOUBLE, [ModularCHfixedpipebridges_te] DOUBLE, [Semisub_LA_Conversions_te] DOUBLE, [Semisub_LA_newbuilds_te] DOUBLE, [TankerLAConversionsshipshapeaft_te] DOUBLE, [TankerLAnewbuildscustomaft_te] DOUBLE, [TankerLAnewbuildsshipshESP_te] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabTXPrimaryModular VALUES
(1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 1, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1000000, 1, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE TabTXPrimaryPauMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabTXPrimaryPauMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(102072, 'MetaGbswithTripodStdTop_te', 'MetaGbswithTripodStdTop_te', 13000, 4010, 3, 0, 'MetaGbswithTripodStdTop_te', 0, -1, -1),
(102073, 'MetaGbswithoutTripodStdTop_te', 'MetaGbswithoutTripodStdTop_te', 13000, 4010, 3, 0, 'MetaGbswithoutTripodStdTop_te', 0, -1, -1),
(102076, 'MetaJacketLiteTop_te', 'MetaJacketLiteTop_te', 13000, 4010, 3, 0, 'MetaJacketLiteTop_te', 0, -1, -1),
(102077, 'MetaJacket_te', 'MetaJacket_te', 13000, 4010, 3, 0, 'MetaJacket_te', 0, -1, -1),
(102078, 'MetaTLPsparStdTop_te', 'MetaTLPsparStdTop_te', 13000, 4010, 3, 0, 'MetaTLPsparStdTop_te', 0, -1, -1),
(102079, 'FloatingFacilitiesTLPsparH_te', 'FloatingFacilitiesTLPsparH_te', 13000, 4010, 3, 0, 'FloatingFacilitiesTLPsparH_te', 0, -1, -1),
(102080, 'GbsnotripodmFixedPlatformG_te', 'GbsnotripodmFixedPlatformG_te', 13000, 4010, 3, 0, 'GbsnotripodmFixedPlatformG_te', 0, -1, -1),
(102081, 'GbstripodmFixedPlatformG_te', 'GbstripodmFixedPlatformG_te', 13000, 4010, 3, 0, 'GbstripodmFixedPlatformG_te', 0, -1, -1),
(102082, 'JacketmFixedPlatformG_te', 'JacketmFixedPlatformG_te', 13000, 4010, 3, 0, 'JacketmFixedPlatformG_te', 0, -1, -1),
(102085, 'BargeH_te', 'BargeH_te', 13000, 4010, 3, 0, 'BargeH_te', 0, -1, -1),
(102086, 'ModularCHfixedpipebridges_te', 'ModularCHfixedpipebridges_te', 13000, 4010, 3, 0, 'ModularCHfixedpipebridges_te', 0, -1, -1),
(102088, 'ModuleFrameTotalH_te', 'ModuleFrameTotalH_te', 13000, 4010, 3, 0, 'ModuleFrameTotalH_te', 0, -1, -1),
(102089, 'Semisub_LA_Conversions_te', 'Semisub_LA_Conversions_te', 13000, 4010, 3, 0, 'Semisub_LA_Conversions_te', 0, -1, -1),
(102090, 'Semisub_LA_newbuilds_te', 'Semisub_LA_newbuilds_te', 13000, 4010, 3, 0, 'Semisub_LA_newbuilds_te', 0, -1, -1),
(102091, 'TankerLAConversionsshipshapeaft_te', 'TankerLAConversionsshipshapeaft_te', 13000, 4010, 3, 0, 'TankerLAConversionsshipshapeaft_te', 0, -1, -1),
(102092, 'TankerLAnewbuildscustomaft_te', 'TankerLAnewbuildscustomaft_te', 13000, 4010, 3, 0, 'TankerLAnewbuildscustomaft_te', 0, -1, -1),
(102093, 'TankerLAnewbuildsshipshESP_te', 'TankerLAnewbuildsshipshESP_te', 13000, 4010, 3, 0, 'TankerLAnewbuildsshipshESP_te', 0, -1, -1);
CREATE TABLE TabTXPrimaryPau (LookUpRowID INT, [MetaGbswithTripodStdTop_te] DOUBLE, [MetaGbswithoutTripodStdTop_te] DOUBLE, [MetaJacketLiteTop_te] DOUBLE, [MetaJacket_te] DOUBLE, [MetaTLPsparStdTop_te] DOUBLE, [FloatingFacilitiesTLPsparH_te] DOUBLE, [GbsnotripodmFixedPlatformG_te] DOUBLE, [GbstripodmFixedPlatformG_te] DOUBLE, [JacketmFixedPlatformG_te] DOUBLE, [BargeH_te] DOUBLE, [ModularCHfixedpipebridges_te] DOUBLE, [ModuleFrameTotalH_te] DOUBLE, [Semisub_LA_Conversions_te] DOUBLE, [Semisub_LA_newbuilds_te] DOUBLE, [TankerLAConversionsshipshapeaft_te] DOUBLE, [TankerLAnewbuildscustomaft_te] DOUBLE, [TankerLAnewbuildsshipshESP_te] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabTXPrimaryPau VALUES
(1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1000000, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE TabTXPrimarySteelHpHtFactorsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabTXPrimarySteelHpHtFactorsMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(102095, 'TotalEbAndSEcBkFactorFunction', 'TotalEbAndSEcBkFactorFunction', 0, 0, 3, 0, 'TotalEbAndSEcBkFactorFunction', 0, -1, -1),
(102096, 'TotalEbAndSEcBkteAndFactor', 'TotalEbAndSEcBkteAndFactor', 13000, 4010, 3, 0, 'TotalEbAndSEcBkteAndFactor', 0, -1, -1);
CREATE TABLE TabTXPrimarySteelHpHtFactors (LookUpRowID INT, [TotalEbAndSEcBkFactorFunction] DOUBLE, [TotalEbAndSEcBkteAndFactor] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabTXPrimarySteelHpHtFactors VALUES
(1, 1, 0, 0, NULL, NULL, NULL),
(2, 1, 1000000, 0, NULL, NULL, NULL);
CREATE TABLE TabTXSecondaryIntegratedMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabTXSecondaryIntegratedMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(102098, 'Eocwkgecatgo_k', 'Eocwkgecatgo_k', 13000, 4010, 3, 0, 'Eocwkgecatgo_k', 0, -1, -1),
(102099, 'Eocwkgecatgo_te', 'Eocwkgecatgo_te', 13000, 4010, 3, 0, 'Eocwkgecatgo_te', 0, -1, -1);
CREATE TABLE TabTXSecondaryIntegrated (LookUpRowID INT, [Eocwkgecatgo_k] DOUBLE, [Eocwkgecatgo_te] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabTXSecondaryIntegrated VALUES
(1, 1, 0, 0, NULL, NULL, NULL),
(2, 1, 1000000, 0, NULL, NULL, NULL);
CREATE TABLE TabTXSecondaryModularMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabTXSecondaryModularMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(102101, 'Eocwkgecatgo_k', 'Eocwkgecatgo_k', 13000, 4010, 3, 0, 'Eocwkgecatgo_k', 0, -1, -1),
(102102, 'Eocwkgecatgo_te', 'Eocwkgecatgo_te', 13000, 4010, 3, 0, 'Eocwkgecatgo_te', 0, -1, -1);
CREATE TABLE TabTXSecondaryModular (LookUpRowID INT, [Eocwkgecatgo_k] DOUBLE, [Eocwkgecatgo_te] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabTXSecondaryModular VALUES
(1, 1, 0, 0, NULL, NULL, NULL),
(2, 1, 1000000, 0, NULL, NULL, NULL);
CREATE TABLE TabTXSecondaryPauMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabTXSecondaryPauMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(102104, 'ModuleFrameG_k', 'ModuleFrameG_k', 13000, 4010, 3, 0, 'ModuleFrameG_k', 0, -1, -1),
(102105, 'ModuleFrameG_te', 'ModuleFrameG_te', 13000, 4010, 3, 0, 'ModuleFrameG_te', 0, -1, -1);
CREATE TABLE TabTXSecondaryPau (LookUpRowID INT, [ModuleFrameG_k] DOUBLE, [ModuleFrameG_te] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabTXSecondaryPau VALUES
(1, 1, 0, 0, NULL, NULL, NULL),
(2, 1, 1000000, 0, NULL, NULL, NULL);
CREATE TABLE TabTXWellheadXmasMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabTXWellheadXmasMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(440087, 'TX_PressureRating', 'TX_PressureRating', 18000, 9060, 3, 0, 'TX_PressureRating', 0, -1, -1),
(440117, 'TX_WeightPerWell', 'TX_WeightPerWell', 13000, 4010, 3, 0, 'TX_WeightPerWell', 0, -1, -1);
CREATE TABLE TabTXWellheadXmas (LookUpRowID INT, [TX_PressureRating] DOUBLE, [TX_WeightPerWell] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabTXWellheadXmas VALUES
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
CREATE TABLE tabSEDesignMgmtMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tabSEDesignMgmtMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100107, 'dictTypeColumn', 'dictTypeColumn', 0, 0, 3, 0, 'dictTypeColumn', 0, -1, -1),
(100108, 'designTimeColumn', 'designTimeColumn', 24000, 6030, 3, 0, 'designTimeColumn', 0, -1, -1);
CREATE TABLE tabSEDesignMgmt (LookUpRowID INT, [dictTypeColumn] DOUBLE, [designTimeColumn] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tabSEDesignMgmt VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tabSEProjManTimeMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tabSEProjManTimeMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100207, 'dictTypeColumn', 'dictTypeColumn', 0, 0, 3, 0, 'dictTypeColumn', 0, -1, -1),
(100208, 'projmanTimeColumn', 'projmanTimeColumn', 24000, 6030, 3, 0, 'projmanTimeColumn', 0, -1, -1);
CREATE TABLE tabSEProjManTime (LookUpRowID INT, [dictTypeColumn] DOUBLE, [projmanTimeColumn] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tabSEProjManTime VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblDROnPPDrillDevMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblDROnPPDrillDevMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(22100601, 'Depth', 'Depth', 1000, 1000, 3, 0, 'Depth', 0, -1, -1),
(22100631, 'EstimatedDaysPerWell', 'EstimatedDaysPerWell', 22000, 6030, 3, 0, 'EstimatedDaysPerWell', 0, -1, -1);
CREATE TABLE tblDROnPPDrillDev (LookUpRowID INT, [Depth] DOUBLE, [EstimatedDaysPerWell] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblDROnPPDrillDev VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblDrillingCurvesMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblDrillingCurvesMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(33300001, 'Point', 'Point', 0, 0, 3, 0, 'Point', 0, -1, -1),
(33300002, 'Exploration', 'Exploration', 0, 0, 3, 0, 'Exploration', 0, -1, -1),
(33300003, 'PlatformVerticalDrilling', 'PlatformVerticalDrilling', 0, 0, 3, 0, 'PlatformVerticalDrilling', 0, -1, -1),
(33300004, 'PlatformVerticalCompletion', 'PlatformVerticalCompletion', 0, 0, 3, 0, 'PlatformVerticalCompletion', 0, -1, -1),
(33300005, 'PlatformDeviatedDrilling', 'PlatformDeviatedDrilling', 0, 0, 3, 0, 'PlatformDeviatedDrilling', 0, -1, -1),
(33300006, 'PlatformDeviatedCompletion', 'PlatformDeviatedCompletion', 0, 0, 3, 0, 'PlatformDeviatedCompletion', 0, -1, -1),
(33300007, 'JackUpVerticalDrilling', 'JackUpVerticalDrilling', 0, 0, 3, 0, 'JackUpVerticalDrilling', 0, -1, -1),
(33300008, 'JackUpVerticalCompletion', 'JackUpVerticalCompletion', 0, 0, 3, 0, 'JackUpVerticalCompletion', 0, -1, -1),
(33300009, 'JackUpDeviatedDrilling', 'JackUpDeviatedDrilling', 0, 0, 3, 0, 'JackUpDeviatedDrilling', 0, -1, -1),
(33300010, 'JackUpDeviatedCompletion', 'JackUpDeviatedCompletion', 0, 0, 3, 0, 'JackUpDeviatedCompletion', 0, -1, -1),
(33300011, 'SemiSubVerticalDrilling', 'SemiSubVerticalDrilling', 0, 0, 3, 0, 'SemiSubVerticalDrilling', 0, -1, -1),
(33300012, 'SemiSubVerticalCompletion', 'SemiSubVerticalCompletion', 0, 0, 3, 0, 'SemiSubVerticalCompletion', 0, -1, -1),
(33300013, 'SemiSubDeviatedDrilling', 'SemiSubDeviatedDrilling', 0, 0, 3, 0, 'SemiSubDeviatedDrilling', 0, -1, -1),
(33300014, 'SemiSubDeviatedCompletion', 'SemiSubDeviatedCompletion', 0, 0, 3, 0, 'SemiSubDeviatedCompletion', 0, -1, -1),
(33300015, 'PlatformLearning', 'PlatformLearning', 0, 0, 3, 0, 'PlatformLearning', 0, -1, -1),
(33300016, 'SemiSubJackUpLearning', 'SemiSubJackUpLearning', 0, 0, 3, 0, 'SemiSubJackUpLearning', 0, -1, -1);
CREATE TABLE tblDrillingCurves (LookUpRowID INT, [Point] DOUBLE, [Exploration] DOUBLE, [PlatformVerticalDrilling] DOUBLE, [PlatformVerticalCompletion] DOUBLE, [PlatformDeviatedDrilling] DOUBLE, [PlatformDeviatedCompletion] DOUBLE, [JackUpVerticalDrilling] DOUBLE, [JackUpVerticalCompletion] DOUBLE, [JackUpDeviatedDrilling] DOUBLE, [JackUpDeviatedCompletion] DOUBLE, [SemiSubVerticalDrilling] DOUBLE, [SemiSubVerticalCompletion] DOUBLE, [SemiSubDeviatedDrilling] DOUBLE, [SemiSubDeviatedCompletion] DOUBLE, [PlatformLearning] DOUBLE, [SemiSubJackUpLearning] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblDrillingCurves VALUES
(1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL);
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
CREATE TABLE tblOnVfdTechAirMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblOnVfdTechAirMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(23500231, 'power', 'power', 15000, 7020, 3, 0, 'power', 0, -1, -1),
(23500261, 'weight', 'weight', 13000, 4010, 3, 0, 'weight', 0, -1, -1),
(23500291, 'area', 'area', 6000, 2000, 3, 0, 'area', 0, -1, -1);
CREATE TABLE tblOnVfdTechAir (LookUpRowID INT, [power] DOUBLE, [weight] DOUBLE, [area] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblOnVfdTechAir VALUES
(1, 0, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblOnVfdTechWaterMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblOnVfdTechWaterMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(23500333, 'power', 'power', 15000, 7020, 3, 0, 'power', 0, -1, -1),
(23500363, 'weight', 'weight', 13000, 4010, 3, 0, 'weight', 0, -1, -1),
(23500393, 'area', 'area', 6000, 2000, 3, 0, 'area', 0, -1, -1);
CREATE TABLE tblOnVfdTechWater (LookUpRowID INT, [power] DOUBLE, [weight] DOUBLE, [area] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblOnVfdTechWater VALUES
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
CREATE TABLE tblPFScheduleMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblPFScheduleMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(504200, 'Manhours', 'Manhours', 0, 0, 3, 0, 'Manhours', 0, -1, -1),
(504205, 'DesignLag', 'DesignLag', 22000, 6030, 3, 0, 'DesignLag', 0, -1, -1),
(504215, 'DesignDur', 'DesignDur', 22000, 6030, 3, 0, 'DesignDur', 0, -1, -1),
(504225, 'ProcurementLag', 'ProcurementLag', 22000, 6030, 3, 0, 'ProcurementLag', 0, -1, -1),
(504235, 'ProcurementDur', 'ProcurementDur', 22000, 6030, 3, 0, 'ProcurementDur', 0, -1, -1),
(504240, 'PrefabricationLag', 'PrefabricationLag', 22000, 6030, 3, 0, 'PrefabricationLag', 0, -1, -1),
(504245, 'PrefabricationDur', 'PrefabricationDur', 22000, 6030, 3, 0, 'PrefabricationDur', 0, -1, -1),
(504250, 'ConstructionLag', 'ConstructionLag', 22000, 6030, 3, 0, 'ConstructionLag', 0, -1, -1),
(504255, 'ConstructionDur', 'ConstructionDur', 22000, 6030, 3, 0, 'ConstructionDur', 0, -1, -1);
CREATE TABLE tblPFSchedule (LookUpRowID INT, [Manhours] DOUBLE, [DesignLag] DOUBLE, [DesignDur] DOUBLE, [ProcurementLag] DOUBLE, [ProcurementDur] DOUBLE, [PrefabricationLag] DOUBLE, [PrefabricationDur] DOUBLE, [ConstructionLag] DOUBLE, [ConstructionDur] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblPFSchedule VALUES
(1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL);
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
CREATE TABLE tblPRDepuraterAreaMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblPRDepuraterAreaMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(621150, 'Mbpd', 'Mbpd', 35000, 17160, 3, 0, 'Mbpd', 0, -1, -1),
(621151, 'AreaSqM', 'AreaSqM', 6000, 2000, 3, 0, 'AreaSqM', 0, -1, -1);
CREATE TABLE tblPRDepuraterArea (LookUpRowID INT, [Mbpd] DOUBLE, [AreaSqM] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblPRDepuraterArea VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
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
CREATE TABLE tblPRTPSWeightMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblPRTPSWeightMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(621120, 'Mbpd', 'Mbpd', 35000, 17160, 3, 0, 'Mbpd', 0, -1, -1),
(621121, 'WeightTe', 'WeightTe', 13000, 4010, 3, 0, 'WeightTe', 0, -1, -1);
CREATE TABLE tblPRTPSWeight (LookUpRowID INT, [Mbpd] DOUBLE, [WeightTe] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblPRTPSWeight VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblRtfInCompositionMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblRtfInCompositionMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100996, 'WobbeNumber', 'WobbeNumber', 0, 0, 3, 0, 'WobbeNumber', 0, -1, -1),
(30100761, 'CompositionC1Percent', 'CompositionC1Percent', 0, 0, 3, 0, 'CompositionC1Percent', 0, -1, -1),
(30100791, 'CompositionC2Percent', 'CompositionC2Percent', 0, 0, 3, 0, 'CompositionC2Percent', 0, -1, -1),
(30100821, 'CompositionC3Percent', 'CompositionC3Percent', 0, 0, 3, 0, 'CompositionC3Percent', 0, -1, -1),
(30100851, 'CompositionC4Percent', 'CompositionC4Percent', 0, 0, 3, 0, 'CompositionC4Percent', 0, -1, -1);
CREATE TABLE tblRtfInComposition (LookUpRowID INT, [WobbeNumber] DOUBLE, [CompositionC1Percent] DOUBLE, [CompositionC2Percent] DOUBLE, [CompositionC3Percent] DOUBLE, [CompositionC4Percent] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblRtfInComposition VALUES
(1, 0, 1, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblRtfLoadingUnloadingArmsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblRtfLoadingUnloadingArmsMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100883, 'Dia', 'Dia', 1000, 1070, 3, 0, 'Dia', 0, -1, -1),
(100884, 'TonsPerUnloadingLoadingArm', 'TonsPerUnloadingLoadingArm', 13000, 4010, 3, 0, 'TonsPerUnloadingLoadingArm', 0, -1, -1),
(100885, 'TonsPerUnloadingVapourReturnArm', 'TonsPerUnloadingVapourReturnArm', 13000, 4010, 3, 0, 'TonsPerUnloadingVapourReturnArm', 0, -1, -1);
CREATE TABLE tblRtfLoadingUnloadingArms (LookUpRowID INT, [Dia] DOUBLE, [TonsPerUnloadingLoadingArm] DOUBLE, [TonsPerUnloadingVapourReturnArm] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblRtfLoadingUnloadingArms VALUES
(1, 0, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 0, NULL, NULL, NULL);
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
CREATE TABLE tblSemiNewDesignProjManMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblSemiNewDesignProjManMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100815, 'topsidesWeightColumn', 'topsidesWeightColumn', 13000, 4010, 3, 0, 'topsidesWeightColumn', 0, -1, -1),
(100816, 'designTimeColumn', 'designTimeColumn', 24000, 6030, 3, 0, 'designTimeColumn', 0, -1, -1),
(100817, 'projManTimeColumn', 'projManTimeColumn', 24000, 6030, 3, 0, 'projManTimeColumn', 0, -1, -1);
CREATE TABLE tblSemiNewDesignProjMan (LookUpRowID INT, [topsidesWeightColumn] DOUBLE, [designTimeColumn] DOUBLE, [projManTimeColumn] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblSemiNewDesignProjMan VALUES
(1, 0, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblShoreApproachBeachVesselDurationMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblShoreApproachBeachVesselDurationMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100703, 'Nominal_in', 'Nominal_in', 1000, 1070, 3, 0, 'Nominal_in', 0, -1, -1),
(100704, 'Dredge', 'Dredge', 22000, 6030, 3, 0, 'Dredge', 0, -1, -1),
(100705, 'Barge', 'Barge', 22000, 6030, 3, 0, 'Barge', 0, -1, -1),
(100706, 'HandlingRockInstallation', 'HandlingRockInstallation', 22000, 6030, 3, 0, 'HandlingRockInstallation', 0, -1, -1),
(100707, 'LayVessel', 'LayVessel', 22000, 6030, 3, 0, 'LayVessel', 0, -1, -1),
(100708, 'ShoreApproachWSV_DisApproachBGVDur_SV_t', 'ShoreApproachWSV_DisApproachBGVDur_SV_t', 22000, 6030, 3, 0, 'ShoreApproachWSV_DisApproachBGVDur_SV_t', 0, -1, -1),
(100709, 'SurveyOrTrenchVessel', 'SurveyOrTrenchVessel', 22000, 6030, 3, 0, 'SurveyOrTrenchVessel', 0, -1, -1),
(100710, 'Trench', 'Trench', 22000, 6030, 3, 0, 'Trench', 0, -1, -1),
(100711, 'HandlingMediumAHTS', 'HandlingMediumAHTS', 22000, 6030, 3, 0, 'HandlingMediumAHTS', 0, -1, -1),
(100712, 'Inch', 'Inch', 22000, 6030, 3, 0, 'Inch', 0, -1, -1);
CREATE TABLE tblShoreApproachBeachVesselDuration (LookUpRowID INT, [Nominal_in] DOUBLE, [Dredge] DOUBLE, [Barge] DOUBLE, [HandlingRockInstallation] DOUBLE, [LayVessel] DOUBLE, [ShoreApproachWSV_DisApproachBGVDur_SV_t] DOUBLE, [SurveyOrTrenchVessel] DOUBLE, [Trench] DOUBLE, [HandlingMediumAHTS] DOUBLE, [Inch] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblShoreApproachBeachVesselDuration VALUES
(1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1000000, 0, NULL, NULL, NULL);
CREATE TABLE tblShoreApproachCliffVesselDurationMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblShoreApproachCliffVesselDurationMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100693, 'Nominal_in', 'Nominal_in', 1000, 1070, 3, 0, 'Nominal_in', 0, -1, -1),
(100694, 'Dredge', 'Dredge', 22000, 6030, 3, 0, 'Dredge', 0, -1, -1),
(100695, 'Barge', 'Barge', 22000, 6030, 3, 0, 'Barge', 0, -1, -1),
(100696, 'HandlingRockInstallation', 'HandlingRockInstallation', 22000, 6030, 3, 0, 'HandlingRockInstallation', 0, -1, -1),
(100697, 'LayVessel', 'LayVessel', 22000, 6030, 3, 0, 'LayVessel', 0, -1, -1),
(100698, 'ShoreApproachWSV_DisApproachCGVDur_SV_t', 'ShoreApproachWSV_DisApproachCGVDur_SV_t', 22000, 6030, 3, 0, 'ShoreApproachWSV_DisApproachCGVDur_SV_t', 0, -1, -1),
(100699, 'SurveyOrTrenchVessel', 'SurveyOrTrenchVessel', 22000, 6030, 3, 0, 'SurveyOrTrenchVessel', 0, -1, -1),
(100700, 'Trench', 'Trench', 22000, 6030, 3, 0, 'Trench', 0, -1, -1),
(100701, 'HandlingMediumAHTS', 'HandlingMediumAHTS', 22000, 6030, 3, 0, 'HandlingMediumAHTS', 0, -1, -1),
(100702, 'Inch', 'Inch', 22000, 6030, 3, 0, 'Inch', 0, -1, -1);
CREATE TABLE tblShoreApproachCliffVesselDuration (LookUpRowID INT, [Nominal_in] DOUBLE, [Dredge] DOUBLE, [Barge] DOUBLE, [HandlingRockInstallation] DOUBLE, [LayVessel] DOUBLE, [ShoreApproachWSV_DisApproachCGVDur_SV_t] DOUBLE, [SurveyOrTrenchVessel] DOUBLE, [Trench] DOUBLE, [HandlingMediumAHTS] DOUBLE, [Inch] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblShoreApproachCliffVesselDuration VALUES
(1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1000000, 0, NULL, NULL, NULL);
CREATE TABLE tblShoreApproachFjordVesselDurationMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblShoreApproachFjordVesselDurationMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100683, 'Nominal_in', 'Nominal_in', 1000, 1070, 3, 0, 'Nominal_in', 0, -1, -1),
(100684, 'Dredge', 'Dredge', 22000, 6030, 3, 0, 'Dredge', 0, -1, -1),
(100685, 'Barge', 'Barge', 22000, 6030, 3, 0, 'Barge', 0, -1, -1),
(100686, 'HandlingRockInstallation', 'HandlingRockInstallation', 22000, 6030, 3, 0, 'HandlingRockInstallation', 0, -1, -1),
(100687, 'LayVessel', 'LayVessel', 22000, 6030, 3, 0, 'LayVessel', 0, -1, -1),
(100688, 'ShoreApproachWSV_DisApproachFGVDur_SV_t', 'ShoreApproachWSV_DisApproachFGVDur_SV_t', 22000, 6030, 3, 0, 'ShoreApproachWSV_DisApproachFGVDur_SV_t', 0, -1, -1),
(100689, 'SurveyOrTrenchVessel', 'SurveyOrTrenchVessel', 22000, 6030, 3, 0, 'SurveyOrTrenchVessel', 0, -1, -1),
(100690, 'Trench', 'Trench', 22000, 6030, 3, 0, 'Trench', 0, -1, -1),
(100691, 'HandlingMediumAHTS', 'HandlingMediumAHTS', 22000, 6030, 3, 0, 'HandlingMediumAHTS', 0, -1, -1),
(100692, 'Inch', 'Inch', 22000, 6030, 3, 0, 'Inch', 0, -1, -1);
CREATE TABLE tblShoreApproachFjordVesselDuration (LookUpRowID INT, [Nominal_in] DOUBLE, [Dredge] DOUBLE, [Barge] DOUBLE, [HandlingRockInstallation] DOUBLE, [LayVessel] DOUBLE, [ShoreApproachWSV_DisApproachFGVDur_SV_t] DOUBLE, [SurveyOrTrenchVessel] DOUBLE, [Trench] DOUBLE, [HandlingMediumAHTS] DOUBLE, [Inch] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblShoreApproachFjordVesselDuration VALUES
(1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 1000000, 0, NULL, NULL, NULL);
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
CREATE TABLE tblTXABHazVolBlastWallMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblTXABHazVolBlastWallMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100959, 'PRES', 'PRES', 18000, 9060, 3, 0, 'PRES', 0, -1, -1),
(100960, 'VOL', 'VOL', 38000, 21000, 3, 0, 'VOL', 0, -1, -1);
CREATE TABLE tblTXABHazVolBlastWall (LookUpRowID INT, [PRES] DOUBLE, [VOL] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblTXABHazVolBlastWall VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblTXABHazVolConCommsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblTXABHazVolConCommsMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100957, 'PRES', 'PRES', 18000, 9060, 3, 0, 'PRES', 0, -1, -1),
(100958, 'VOL', 'VOL', 38000, 21000, 3, 0, 'VOL', 0, -1, -1);
CREATE TABLE tblTXABHazVolConComms (LookUpRowID INT, [PRES] DOUBLE, [VOL] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblTXABHazVolConComms VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblTXABHazVolDrillingMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblTXABHazVolDrillingMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100955, 'PRES', 'PRES', 18000, 9060, 3, 0, 'PRES', 0, -1, -1),
(100956, 'VOL', 'VOL', 38000, 21000, 3, 0, 'VOL', 0, -1, -1);
CREATE TABLE tblTXABHazVolDrilling (LookUpRowID INT, [PRES] DOUBLE, [VOL] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblTXABHazVolDrilling VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblTXABHazVolElectricalBuildingsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblTXABHazVolElectricalBuildingsMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100953, 'PRES', 'PRES', 18000, 9060, 3, 0, 'PRES', 0, -1, -1),
(100954, 'VOL', 'VOL', 38000, 21000, 3, 0, 'VOL', 0, -1, -1);
CREATE TABLE tblTXABHazVolElectricalBuildings (LookUpRowID INT, [PRES] DOUBLE, [VOL] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblTXABHazVolElectricalBuildings VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblTXABHazVolFacilitiesForSubseaMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblTXABHazVolFacilitiesForSubseaMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100951, 'PRES', 'PRES', 18000, 9060, 3, 0, 'PRES', 0, -1, -1),
(100952, 'VOL', 'VOL', 38000, 21000, 3, 0, 'VOL', 0, -1, -1);
CREATE TABLE tblTXABHazVolFacilitiesForSubsea (LookUpRowID INT, [PRES] DOUBLE, [VOL] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblTXABHazVolFacilitiesForSubsea VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblTXABHazVolFlareMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblTXABHazVolFlareMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100949, 'PRES', 'PRES', 18000, 9060, 3, 0, 'PRES', 0, -1, -1),
(100950, 'VOL', 'VOL', 38000, 21000, 3, 0, 'VOL', 0, -1, -1);
CREATE TABLE tblTXABHazVolFlare (LookUpRowID INT, [PRES] DOUBLE, [VOL] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblTXABHazVolFlare VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblTXABHazVolGasCompExpMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblTXABHazVolGasCompExpMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100947, 'PRES', 'PRES', 18000, 9060, 3, 0, 'PRES', 0, -1, -1),
(100948, 'VOL', 'VOL', 38000, 21000, 3, 0, 'VOL', 0, -1, -1);
CREATE TABLE tblTXABHazVolGasCompExp (LookUpRowID INT, [PRES] DOUBLE, [VOL] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblTXABHazVolGasCompExp VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblTXABHazVolGasCompGIGLMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblTXABHazVolGasCompGIGLMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100945, 'PRES', 'PRES', 18000, 9060, 3, 0, 'PRES', 0, -1, -1),
(100946, 'VOL', 'VOL', 38000, 21000, 3, 0, 'VOL', 0, -1, -1);
CREATE TABLE tblTXABHazVolGasCompGIGL (LookUpRowID INT, [PRES] DOUBLE, [VOL] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblTXABHazVolGasCompGIGL VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblTXABHazVolGasProMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblTXABHazVolGasProMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100863, 'PRES', 'PRES', 18000, 9060, 3, 0, 'PRES', 0, -1, -1),
(100864, 'VOL', 'VOL', 38000, 21000, 3, 0, 'VOL', 0, -1, -1);
CREATE TABLE tblTXABHazVolGasPro (LookUpRowID INT, [PRES] DOUBLE, [VOL] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblTXABHazVolGasPro VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblTXABHazVolMatElecMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblTXABHazVolMatElecMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100943, 'PRES', 'PRES', 18000, 9060, 3, 0, 'PRES', 0, -1, -1),
(100944, 'VOL', 'VOL', 38000, 21000, 3, 0, 'VOL', 0, -1, -1);
CREATE TABLE tblTXABHazVolMatElec (LookUpRowID INT, [PRES] DOUBLE, [VOL] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblTXABHazVolMatElec VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblTXABHazVolMatInstrMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblTXABHazVolMatInstrMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100941, 'PRES', 'PRES', 18000, 9060, 3, 0, 'PRES', 0, -1, -1),
(100942, 'VOL', 'VOL', 38000, 21000, 3, 0, 'VOL', 0, -1, -1);
CREATE TABLE tblTXABHazVolMatInstr (LookUpRowID INT, [PRES] DOUBLE, [VOL] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblTXABHazVolMatInstr VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblTXABHazVolMatOthersMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblTXABHazVolMatOthersMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100939, 'PRES', 'PRES', 18000, 9060, 3, 0, 'PRES', 0, -1, -1),
(100940, 'VOL', 'VOL', 38000, 21000, 3, 0, 'VOL', 0, -1, -1);
CREATE TABLE tblTXABHazVolMatOthers (LookUpRowID INT, [PRES] DOUBLE, [VOL] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblTXABHazVolMatOthers VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblTXABHazVolMatPipeMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblTXABHazVolMatPipeMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100937, 'PRES', 'PRES', 18000, 9060, 3, 0, 'PRES', 0, -1, -1),
(100938, 'VOL', 'VOL', 38000, 21000, 3, 0, 'VOL', 0, -1, -1);
CREATE TABLE tblTXABHazVolMatPipe (LookUpRowID INT, [PRES] DOUBLE, [VOL] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblTXABHazVolMatPipe VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblTXABHazVolMatSteelMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblTXABHazVolMatSteelMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100935, 'PRES', 'PRES', 18000, 9060, 3, 0, 'PRES', 0, -1, -1),
(100936, 'VOL', 'VOL', 38000, 21000, 3, 0, 'VOL', 0, -1, -1);
CREATE TABLE tblTXABHazVolMatSteel (LookUpRowID INT, [PRES] DOUBLE, [VOL] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblTXABHazVolMatSteel VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblTXABHazVolOilExpMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblTXABHazVolOilExpMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100933, 'PRES', 'PRES', 18000, 9060, 3, 0, 'PRES', 0, -1, -1),
(100934, 'VOL', 'VOL', 38000, 21000, 3, 0, 'VOL', 0, -1, -1);
CREATE TABLE tblTXABHazVolOilExp (LookUpRowID INT, [PRES] DOUBLE, [VOL] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblTXABHazVolOilExp VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblTXABHazVolOilProMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblTXABHazVolOilProMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100931, 'PRES', 'PRES', 18000, 9060, 3, 0, 'PRES', 0, -1, -1),
(100932, 'VOL', 'VOL', 38000, 21000, 3, 0, 'VOL', 0, -1, -1);
CREATE TABLE tblTXABHazVolOilPro (LookUpRowID INT, [PRES] DOUBLE, [VOL] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblTXABHazVolOilPro VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblTXABHazVolPowerMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblTXABHazVolPowerMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100929, 'PRES', 'PRES', 18000, 9060, 3, 0, 'PRES', 0, -1, -1),
(100930, 'VOL', 'VOL', 38000, 21000, 3, 0, 'VOL', 0, -1, -1);
CREATE TABLE tblTXABHazVolPower (LookUpRowID INT, [PRES] DOUBLE, [VOL] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblTXABHazVolPower VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblTXABHazVolQuartersMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblTXABHazVolQuartersMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100927, 'PRES', 'PRES', 18000, 9060, 3, 0, 'PRES', 0, -1, -1),
(100928, 'VOL', 'VOL', 38000, 21000, 3, 0, 'VOL', 0, -1, -1);
CREATE TABLE tblTXABHazVolQuarters (LookUpRowID INT, [PRES] DOUBLE, [VOL] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblTXABHazVolQuarters VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblTXABHazVolUtilsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblTXABHazVolUtilsMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100925, 'PRES', 'PRES', 18000, 9060, 3, 0, 'PRES', 0, -1, -1),
(100926, 'VOL', 'VOL', 38000, 21000, 3, 0, 'VOL', 0, -1, -1);
CREATE TABLE tblTXABHazVolUtils (LookUpRowID INT, [PRES] DOUBLE, [VOL] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblTXABHazVolUtils VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblTXABHazVolWaterInjMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblTXABHazVolWaterInjMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100923, 'PRES', 'PRES', 18000, 9060, 3, 0, 'PRES', 0, -1, -1),
(100924, 'VOL', 'VOL', 38000, 21000, 3, 0, 'VOL', 0, -1, -1);
CREATE TABLE tblTXABHazVolWaterInj (LookUpRowID INT, [PRES] DOUBLE, [VOL] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblTXABHazVolWaterInj VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblTXABHazVolWellheadMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblTXABHazVolWellheadMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100921, 'PRES', 'PRES', 18000, 9060, 3, 0, 'PRES', 0, -1, -1),
(100922, 'VOL', 'VOL', 38000, 21000, 3, 0, 'VOL', 0, -1, -1);
CREATE TABLE tblTXABHazVolWellhead (LookUpRowID INT, [PRES] DOUBLE, [VOL] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblTXABHazVolWellhead VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblTXDesignMgmtMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblTXDesignMgmtMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100677, 'eDesignMgmtDesignDryWeightTE', 'eDesignMgmtDesignDryWeightTE', 13000, 4010, 3, 0, 'eDesignMgmtDesignDryWeightTE', 0, -1, -1),
(100678, 'eDesignMgmtDesignDesignMhrsTE', 'eDesignMgmtDesignDesignMhrsTE', 31000, 13020, 3, 0, 'eDesignMgmtDesignDesignMhrsTE', 0, -1, -1),
(100679, 'eDesignMgmtDesignDesignMhrsPean', 'eDesignMgmtDesignDesignMhrsPean', 31000, 13020, 3, 0, 'eDesignMgmtDesignDesignMhrsPean', 0, -1, -1),
(100680, 'eDesignMgmtDesignDesignMhrsQuarters', 'eDesignMgmtDesignDesignMhrsQuarters', 31000, 13020, 3, 0, 'eDesignMgmtDesignDesignMhrsQuarters', 0, -1, -1),
(100681, 'eDesignMgmtDesignDesignMhrsDrilling', 'eDesignMgmtDesignDesignMhrsDrilling', 31000, 13020, 3, 0, 'eDesignMgmtDesignDesignMhrsDrilling', 0, -1, -1),
(100682, 'eDesignMgmtDesignProjMgmtRatio', 'eDesignMgmtDesignProjMgmtRatio', 0, 0, 3, 0, 'eDesignMgmtDesignProjMgmtRatio', 0, -1, -1);
CREATE TABLE tblTXDesignMgmt (LookUpRowID INT, [eDesignMgmtDesignDryWeightTE] DOUBLE, [eDesignMgmtDesignDesignMhrsTE] DOUBLE, [eDesignMgmtDesignDesignMhrsPean] DOUBLE, [eDesignMgmtDesignDesignMhrsQuarters] DOUBLE, [eDesignMgmtDesignDesignMhrsDrilling] DOUBLE, [eDesignMgmtDesignProjMgmtRatio] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblTXDesignMgmt VALUES
(1, 0, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblTXDesignMgmtCompactMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblTXDesignMgmtCompactMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100773, 'eDesignMgmtDetailedFEED_Compact_DryWeight_TE', 'eDesignMgmtDetailedFEED_Compact_DryWeight_TE', 13000, 4010, 3, 0, 'eDesignMgmtDetailedFEED_Compact_DryWeight_TE', 0, -1, -1),
(100774, 'eDesignMgmtDetailedFEED_Compact_DesignMhrsTE', 'eDesignMgmtDetailedFEED_Compact_DesignMhrsTE', 31000, 13020, 3, 0, 'eDesignMgmtDetailedFEED_Compact_DesignMhrsTE', 0, -1, -1),
(100775, 'eDesignMgmtDetailedFEED_Compact_DesignMhrsPean', 'eDesignMgmtDetailedFEED_Compact_DesignMhrsPean', 31000, 13020, 3, 0, 'eDesignMgmtDetailedFEED_Compact_DesignMhrsPean', 0, -1, -1),
(100776, 'eDesignMgmtDetailedFEED_Compact_DesignMhrsQuarters', 'eDesignMgmtDetailedFEED_Compact_DesignMhrsQuarters', 31000, 13020, 3, 0, 'eDesignMgmtDetailedFEED_Compact_DesignMhrsQuarters', 0, -1, -1),
(100777, 'eDesignMgmtDetailedFEED_Compact_DesignMhrsRatio', 'eDesignMgmtDetailedFEED_Compact_DesignMhrsRatio', 0, 0, 3, 0, 'eDesignMgmtDetailedFEED_Compact_DesignMhrsRatio', 0, -1, -1);
CREATE TABLE tblTXDesignMgmtCompact (LookUpRowID INT, [eDesignMgmtDetailedFEED_Compact_DryWeight_TE] DOUBLE, [eDesignMgmtDetailedFEED_Compact_DesignMhrsTE] DOUBLE, [eDesignMgmtDetailedFEED_Compact_DesignMhrsPean] DOUBLE, [eDesignMgmtDetailedFEED_Compact_DesignMhrsQuarters] DOUBLE, [eDesignMgmtDetailedFEED_Compact_DesignMhrsRatio] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblTXDesignMgmtCompact VALUES
(1, 0, 1, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblTXQuarterCabinWeightsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblTXQuarterCabinWeightsMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100803, '_TXQuarter_SingleCabinWeight', '_TXQuarter_SingleCabinWeight', 13000, 4010, 3, 0, '_TXQuarter_SingleCabinWeight', 0, -1, -1),
(100804, '_TXQuarter_DoubleCabinWeight', '_TXQuarter_DoubleCabinWeight', 13000, 4010, 3, 0, '_TXQuarter_DoubleCabinWeight', 0, -1, -1),
(100805, '_TXQuarter_QuadCabinWeight', '_TXQuarter_QuadCabinWeight', 13000, 4010, 3, 0, '_TXQuarter_QuadCabinWeight', 0, -1, -1),
(100806, '_TXQuarter_CapacityCount', '_TXQuarter_CapacityCount', 0, 0, 3, 0, '_TXQuarter_CapacityCount', 0, -1, -1);
CREATE TABLE tblTXQuarterCabinWeights (LookUpRowID INT, [_TXQuarter_SingleCabinWeight] DOUBLE, [_TXQuarter_DoubleCabinWeight] DOUBLE, [_TXQuarter_QuadCabinWeight] DOUBLE, [_TXQuarter_CapacityCount] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblTXQuarterCabinWeights VALUES
(1, 1, 1, 1, 0, 0, NULL, NULL, NULL),
(2, 1, 1, 1, 1000000, 0, NULL, NULL, NULL);
CREATE TABLE tblTxVfdTechAirMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblTxVfdTechAirMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100919, 'RATING', 'RATING', 15000, 7020, 3, 0, 'RATING', 0, -1, -1),
(100920, 'WEIGHT', 'WEIGHT', 13000, 4010, 3, 0, 'WEIGHT', 0, -1, -1);
CREATE TABLE tblTxVfdTechAir (LookUpRowID INT, [RATING] DOUBLE, [WEIGHT] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblTxVfdTechAir VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblTxVfdTechWaterMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblTxVfdTechWaterMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100917, 'RATING', 'RATING', 15000, 7020, 3, 0, 'RATING', 0, -1, -1),
(100918, 'WEIGHT', 'WEIGHT', 13000, 4010, 3, 0, 'WEIGHT', 0, -1, -1);
CREATE TABLE tblTxVfdTechWater (LookUpRowID INT, [RATING] DOUBLE, [WEIGHT] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblTxVfdTechWater VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblUtilitiesChemicalInjectionMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblUtilitiesChemicalInjectionMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100638, 'Chemical_System_ID', 'Chemical_System_ID', 0, 0, 3, 0, 'Chemical_System_ID', 0, -1, -1),
(100639, 'Chemical_System_Name', 'Chemical_System_Name', 0, 0, 3, 0, 'Chemical_System_Name', 0, -1, -1),
(100640, 'DosageRateLow_ppm', 'DosageRateLow_ppm', 103000, 71000, 3, 0, 'DosageRateLow_ppm', 0, -1, -1),
(100641, 'DosageRateMed_ppm', 'DosageRateMed_ppm', 103000, 71000, 3, 0, 'DosageRateMed_ppm', 0, -1, -1),
(100642, 'DosageRateHigh_ppm', 'DosageRateHigh_ppm', 103000, 71000, 3, 0, 'DosageRateHigh_ppm', 0, -1, -1),
(100643, 'ChemicalDBID', 'ChemicalDBID', 0, 0, 3, 0, 'ChemicalDBID', 0, -1, -1),
(100644, 'PumpsPerTank', 'PumpsPerTank', 0, 0, 3, 0, 'PumpsPerTank', 0, -1, -1),
(100645, 'AppliesToStream', 'AppliesToStream', 0, 0, 3, 0, 'AppliesToStream', 0, -1, -1),
(100646, 'ChemicalUnitCostId', 'ChemicalUnitCostId', 0, 0, 3, 0, 'ChemicalUnitCostId', 0, -1, -1);
CREATE TABLE tblUtilitiesChemicalInjection (LookUpRowID INT, [Chemical_System_ID] DOUBLE, [Chemical_System_Name] TEXT, [DosageRateLow_ppm] DOUBLE, [DosageRateMed_ppm] DOUBLE, [DosageRateHigh_ppm] DOUBLE, [ChemicalDBID] DOUBLE, [PumpsPerTank] DOUBLE, [AppliesToStream] DOUBLE, [ChemicalUnitCostId] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblUtilitiesChemicalInjection VALUES
(1, 0, 'row1', 1, 1, 1, 0, 1, 101, 1, 0, NULL, NULL, NULL),
(2, 1000000, 'row2', 1, 1, 1, 1000000, 1, 101, 1, 0, NULL, NULL, NULL);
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
INSERT INTO Overall VALUES ('North America', '2024-01-01 00:00:00', 'Questor', '2024-01-01 00:00:00', 'Questor', '{00000000-0000-0000-0000-000000000002}', 8, 0, 0, -1);
