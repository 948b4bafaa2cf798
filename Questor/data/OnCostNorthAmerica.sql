-- OnCostNorthAmerica.sql: onshore cost database of region North America, in plain SQL text,
-- written by make_sql.py from the program's callers (each data item and table it looks up
-- has a row with a plain value). The OleDb stand-in (stubs/OleDb) builds the SQLite database from
-- this text the first time the program opens the file.

CREATE TABLE CostData (DataID INT PRIMARY KEY, enumName TEXT, DataValue DOUBLE, UnitTypeID INT, UnitID INT, DataPointer TEXT, IsCurrency BIT, CostCentreID INT, ComponentCentreID INT, DataTextReminder TEXT, DataTypeID INT, ShowToUser BIT, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO CostData VALUES
(15, 'AdditionalPlatformControlsBasicUnitRate', 1, 0, 0, NULL, -1, 0, 0, 'AdditionalPlatformControlsBasicUnitRate', 0, -1, 0, NULL, NULL, NULL),
(20, 'ArmFlowRateMax', NULL, 0, 0, 'ArmFlowRateMax', 0, 0, 0, 'ArmFlowRateMax', 0, -1, 0, NULL, NULL, NULL),
(21, 'AttachmentMaterialCost', 1, 13000, 4010, NULL, -1, 0, 0, 'AttachmentMaterialCost', 0, -1, 0, NULL, NULL, NULL),
(22, 'AttachmentMaterialCostFabricationData', 1, 31000, 13010, NULL, 0, 0, 0, 'AttachmentMaterialCostFabricationData', 0, -1, 0, NULL, NULL, NULL),
(23, 'AttachmentMaterialCostLabourData', 1, 27000, 12020, NULL, -1, 0, 0, 'AttachmentMaterialCostLabourData', 0, -1, 0, NULL, NULL, NULL),
(166, 'BargeMaterialCost', 1, 13000, 4010, NULL, 0, 0, 0, 'BargeMaterialCost', 0, -1, 0, NULL, NULL, NULL),
(189, 'CardUserDefineCertificationCostPercent', 1, 0, 0, NULL, 0, 0, 0, 'CardUserDefineCertificationCostPercent', 0, -1, 0, NULL, NULL, NULL),
(190, 'CardUserDefineCertificationCostPercent_DefaultTypes', 1, 0, 0, NULL, 0, 0, 0, 'CardUserDefineCertificationCostPercent_DefaultTypes', 0, -1, 0, NULL, NULL, NULL),
(191, 'CardUserDefineDesignCostsCurrencyPerHour', 1, 27000, 12020, NULL, 0, 0, 0, 'CardUserDefineDesignCostsCurrencyPerHour', 0, -1, 0, NULL, NULL, NULL),
(192, 'CardUserDefineEquipmentCostFreightPercent', 1, 0, 0, NULL, 0, 0, 0, 'CardUserDefineEquipmentCostFreightPercent', 0, -1, 0, NULL, NULL, NULL),
(193, 'CardUserDefineEquipmentCostFreightPercent_DefaultTypes', 1, 0, 0, NULL, 0, 0, 0, 'CardUserDefineEquipmentCostFreightPercent_DefaultTypes', 0, -1, 0, NULL, NULL, NULL),
(194, 'CardUserDefineInsuranceCostPercent', 1, 0, 0, NULL, 0, 0, 0, 'CardUserDefineInsuranceCostPercent', 0, -1, 0, NULL, NULL, NULL),
(195, 'CardUserDefineInsuranceCostPercent_DefaultTypes', 1, 0, 0, NULL, 0, 0, 0, 'CardUserDefineInsuranceCostPercent_DefaultTypes', 0, -1, 0, NULL, NULL, NULL),
(196, 'CardUserDefineMaterialCostFreightPercent', 1, 0, 0, NULL, 0, 0, 0, 'CardUserDefineMaterialCostFreightPercent', 0, -1, 0, NULL, NULL, NULL),
(197, 'CardUserDefineMaterialCostFreightPercent_DefaultTypes', 1, 0, 0, NULL, 0, 0, 0, 'CardUserDefineMaterialCostFreightPercent_DefaultTypes', 0, -1, 0, NULL, NULL, NULL),
(198, 'CardUserDefineProjectContingencyPercent', 1, 0, 0, NULL, 0, 0, 0, 'CardUserDefineProjectContingencyPercent', 0, -1, 0, NULL, NULL, NULL),
(199, 'CardUserDefineProjectManagementRateCurrencyPerHour', 1, 27000, 12020, NULL, 0, 0, 0, 'CardUserDefineProjectManagementRateCurrencyPerHour', 0, -1, 0, NULL, NULL, NULL),
(202, 'Cert', 1, 0, 0, NULL, 0, 0, 0, 'Cert', 0, -1, 0, NULL, NULL, NULL),
(203, 'CertificationCost', 1, 0, 0, NULL, 0, 0, 0, 'CertificationCost', 0, -1, 0, NULL, NULL, NULL),
(209, 'ChemicalInjection_StorageTables', NULL, 0, 0, 'TabTFSafety', 0, 0, 0, 'ChemicalInjection_StorageTables', 0, -1, 0, NULL, NULL, NULL),
(213, 'CivilsCost', NULL, 0, 0, 'tblOnLPCivils', 0, 0, 0, 'CivilsCost', 0, -1, 0, NULL, NULL, NULL),
(241, 'ConnectorCost', NULL, 0, 0, 'TabConnectorsCost', 0, 0, 0, 'ConnectorCost', 0, -1, 0, NULL, NULL, NULL),
(246, 'ConstructionFactorArctic', 1, 0, 0, NULL, 0, 0, 0, 'ConstructionFactorArctic', 0, -1, 0, NULL, NULL, NULL),
(247, 'ConstructionFactorInPolarIce', 1, 0, 0, NULL, 0, 0, 0, 'ConstructionFactorInPolarIce', 0, -1, 0, NULL, NULL, NULL),
(248, 'ConstructionFactorMangrove', 1, 0, 0, NULL, 0, 0, 0, 'ConstructionFactorMangrove', 0, -1, 0, NULL, NULL, NULL),
(249, 'ConstructionFactorMarine', 1, 0, 0, NULL, 0, 0, 0, 'ConstructionFactorMarine', 0, -1, 0, NULL, NULL, NULL),
(250, 'ConstructionFactorOnshore', 1, 0, 0, NULL, 0, 0, 0, 'ConstructionFactorOnshore', 0, -1, 0, NULL, NULL, NULL),
(251, 'ConstructionFactorRugged', 1, 0, 0, NULL, 0, 0, 0, 'ConstructionFactorRugged', 0, -1, 0, NULL, NULL, NULL),
(252, 'ConstructionFactorTransition', 1, 0, 0, NULL, 0, 0, 0, 'ConstructionFactorTransition', 0, -1, 0, NULL, NULL, NULL),
(253, 'ConstructionLabourUnitRateBerth', 1, 22000, 6030, NULL, 0, 0, 0, 'ConstructionLabourUnitRateBerth', 0, -1, 0, NULL, NULL, NULL),
(254, 'ConstructionLabourUnitRateBreakwater', 1, 1000, 1000, NULL, 0, 0, 0, 'ConstructionLabourUnitRateBreakwater', 0, -1, 0, NULL, NULL, NULL),
(255, 'ConstructionLabourUnitRateElectrical', 1, 27000, 12020, NULL, 0, 0, 0, 'ConstructionLabourUnitRateElectrical', 0, -1, 0, NULL, NULL, NULL),
(256, 'ConstructionLabourUnitRateEquipInstallation', 1, 27000, 12020, NULL, 0, 0, 0, 'ConstructionLabourUnitRateEquipInstallation', 0, -1, 0, NULL, NULL, NULL),
(257, 'ConstructionLabourUnitRateInstruments', 1, 27000, 12020, NULL, 0, 0, 0, 'ConstructionLabourUnitRateInstruments', 0, -1, 0, NULL, NULL, NULL),
(258, 'ConstructionLabourUnitRateJetty', 1, 22000, 6030, NULL, 0, 0, 0, 'ConstructionLabourUnitRateJetty', 0, -1, 0, NULL, NULL, NULL),
(259, 'ConstructionLabourUnitRateOthers', 1, 27000, 12020, NULL, 0, 0, 0, 'ConstructionLabourUnitRateOthers', 0, -1, 0, NULL, NULL, NULL),
(260, 'ConstructionLabourUnitRatePiping', 1, 27000, 12020, NULL, 0, 0, 0, 'ConstructionLabourUnitRatePiping', 0, -1, 0, NULL, NULL, NULL),
(261, 'ConstructionLabourUnitRatePipingCryogenic', 1, 27000, 12020, NULL, 0, 0, 0, 'ConstructionLabourUnitRatePipingCryogenic', 0, -1, 0, NULL, NULL, NULL),
(262, 'ConstructionLabourUnitRateSitePrep', 1, 6000, 2000, NULL, 0, 0, 0, 'ConstructionLabourUnitRateSitePrep', 0, -1, 0, NULL, NULL, NULL),
(263, 'ConstructionLabourUnitRateSkid', 1, 13000, 4010, NULL, 0, 0, 0, 'ConstructionLabourUnitRateSkid', 0, -1, 0, NULL, NULL, NULL),
(264, 'ConstructionLabourUnitRateSlipway', 1, 1000, 1000, NULL, 0, 0, 0, 'ConstructionLabourUnitRateSlipway', 0, -1, 0, NULL, NULL, NULL),
(265, 'ConstructionLabourUnitRateSteelwork', 1, 27000, 12020, NULL, 0, 0, 0, 'ConstructionLabourUnitRateSteelwork', 0, -1, 0, NULL, NULL, NULL),
(266, 'ConstructionLabourUnitRateTankExcavation', 1, 11000, 3000, NULL, 0, 0, 0, 'ConstructionLabourUnitRateTankExcavation', 0, -1, 0, NULL, NULL, NULL),
(267, 'ConstructionLabourUnitRateTankInstallation', 1, 27000, 12020, NULL, 0, 0, 0, 'ConstructionLabourUnitRateTankInstallation', 0, -1, 0, NULL, NULL, NULL),
(268, 'ConstructionManhourUnitsCivilsBuildings', 1, 85000, 55000, NULL, 0, 0, 0, 'ConstructionManhourUnitsCivilsBuildings', 0, -1, 0, NULL, NULL, NULL),
(269, 'ConstructionManhourUnitsCivilsFoundations', 1, 85000, 55000, NULL, 0, 0, 0, 'ConstructionManhourUnitsCivilsFoundations', 0, -1, 0, NULL, NULL, NULL),
(270, 'ConstructionManhourUnitsCivilsRoads', 1, 85000, 55000, NULL, 0, 0, 0, 'ConstructionManhourUnitsCivilsRoads', 0, -1, 0, NULL, NULL, NULL),
(271, 'ConstructionManhourUnitsCivilsVehicleAccess', 1, 85000, 55000, NULL, 0, 0, 0, 'ConstructionManhourUnitsCivilsVehicleAccess', 0, -1, 0, NULL, NULL, NULL),
(272, 'ConstructionManhourUnitsFactorArctic', 1, 0, 0, NULL, 0, 0, 0, 'ConstructionManhourUnitsFactorArctic', 0, -1, 0, NULL, NULL, NULL),
(273, 'ConstructionManhourUnitsFactorInPolarIce', 1, 0, 0, NULL, 0, 0, 0, 'ConstructionManhourUnitsFactorInPolarIce', 0, -1, 0, NULL, NULL, NULL),
(274, 'ConstructionManhourUnitsFactorMangrove', 1, 0, 0, NULL, 0, 0, 0, 'ConstructionManhourUnitsFactorMangrove', 0, -1, 0, NULL, NULL, NULL),
(275, 'ConstructionManhourUnitsFactorMarine', 1, 0, 0, NULL, 0, 0, 0, 'ConstructionManhourUnitsFactorMarine', 0, -1, 0, NULL, NULL, NULL),
(276, 'ConstructionManhourUnitsFactorOnshore', 1, 0, 0, NULL, 0, 0, 0, 'ConstructionManhourUnitsFactorOnshore', 0, -1, 0, NULL, NULL, NULL),
(277, 'ConstructionManhourUnitsFactorRugged', 1, 0, 0, NULL, 0, 0, 0, 'ConstructionManhourUnitsFactorRugged', 0, -1, 0, NULL, NULL, NULL),
(278, 'ConstructionManhourUnitsFactorTransition', 1, 0, 0, NULL, 0, 0, 0, 'ConstructionManhourUnitsFactorTransition', 0, -1, 0, NULL, NULL, NULL),
(279, 'ConstructionManhourUnitsLngFlowlineArctic', NULL, 0, 0, 'tblRtfOnLoadControlTypeMin', 0, 0, 0, 'ConstructionManhourUnitsLngFlowlineArctic', 0, -1, 0, NULL, NULL, NULL),
(280, 'ConstructionManhourUnitsLngFlowlineInPolarIce', NULL, 0, 0, 'tblRtfOnLoadControlTypeMin', 0, 0, 0, 'ConstructionManhourUnitsLngFlowlineInPolarIce', 0, -1, 0, NULL, NULL, NULL),
(281, 'ConstructionManhourUnitsLngFlowlineMangrove', NULL, 0, 0, 'tblRtfOnLoadControlTypeMin', 0, 0, 0, 'ConstructionManhourUnitsLngFlowlineMangrove', 0, -1, 0, NULL, NULL, NULL),
(282, 'ConstructionManhourUnitsLngFlowlineMarine', NULL, 0, 0, 'tblRtfOnLoadControlTypeMin', 0, 0, 0, 'ConstructionManhourUnitsLngFlowlineMarine', 0, -1, 0, NULL, NULL, NULL),
(283, 'ConstructionManhourUnitsLngFlowlineOnshore', NULL, 0, 0, 'tblRtfOnLoadControlTypeMin', 0, 0, 0, 'ConstructionManhourUnitsLngFlowlineOnshore', 0, -1, 0, NULL, NULL, NULL),
(284, 'ConstructionManhourUnitsLngFlowlineRugged', NULL, 0, 0, 'tblRtfOnLoadControlTypeMin', 0, 0, 0, 'ConstructionManhourUnitsLngFlowlineRugged', 0, -1, 0, NULL, NULL, NULL),
(285, 'ConstructionManhourUnitsLngFlowlineTransition', NULL, 0, 0, 'tblRtfOnLoadControlTypeMin', 0, 0, 0, 'ConstructionManhourUnitsLngFlowlineTransition', 0, -1, 0, NULL, NULL, NULL),
(286, 'ConstructionManhourUnitsSitePrep', 1, 85000, 55000, NULL, 0, 0, 0, 'ConstructionManhourUnitsSitePrep', 0, -1, 0, NULL, NULL, NULL),
(287, 'ConstructionManhourUnitsTankExcavation', 1, 86000, 56000, NULL, 0, 0, 0, 'ConstructionManhourUnitsTankExcavation', 0, -1, 0, NULL, NULL, NULL),
(288, 'ConstructionManhourUnitsTankInstallation', 1, 86000, 56000, NULL, 0, 0, 0, 'ConstructionManhourUnitsTankInstallation', 0, -1, 0, NULL, NULL, NULL),
(289, 'ConstructionManhoursBerth', 1, 29000, 14010, NULL, 0, 0, 0, 'ConstructionManhoursBerth', 0, -1, 0, NULL, NULL, NULL),
(290, 'ConstructionManhoursBreakwater', 1, 29000, 14010, NULL, 0, 0, 0, 'ConstructionManhoursBreakwater', 0, -1, 0, NULL, NULL, NULL),
(291, 'ConstructionManhoursElectrical', 1, 31000, 13020, NULL, 0, 0, 0, 'ConstructionManhoursElectrical', 0, -1, 0, NULL, NULL, NULL),
(292, 'ConstructionManhoursEquipInstallation', 1, 31000, 13020, NULL, 0, 0, 0, 'ConstructionManhoursEquipInstallation', 0, -1, 0, NULL, NULL, NULL),
(293, 'ConstructionManhoursInstruments', 1, 31000, 13020, NULL, 0, 0, 0, 'ConstructionManhoursInstruments', 0, -1, 0, NULL, NULL, NULL),
(294, 'ConstructionManhoursJetty', 1, 29000, 14010, NULL, 0, 0, 0, 'ConstructionManhoursJetty', 0, -1, 0, NULL, NULL, NULL),
(295, 'ConstructionManhoursOthers', 1, 31000, 13020, NULL, 0, 0, 0, 'ConstructionManhoursOthers', 0, -1, 0, NULL, NULL, NULL),
(296, 'ConstructionManhoursPiping', 1, 31000, 13020, NULL, 0, 0, 0, 'ConstructionManhoursPiping', 0, -1, 0, NULL, NULL, NULL),
(297, 'ConstructionManhoursPipingCryogenic', 1, 31000, 13020, NULL, 0, 0, 0, 'ConstructionManhoursPipingCryogenic', 0, -1, 0, NULL, NULL, NULL),
(298, 'ConstructionManhoursSkid', 1, 31000, 13020, NULL, 0, 0, 0, 'ConstructionManhoursSkid', 0, -1, 0, NULL, NULL, NULL),
(299, 'ConstructionManhoursSlipway', 1, 29000, 14010, NULL, 0, 0, 0, 'ConstructionManhoursSlipway', 0, -1, 0, NULL, NULL, NULL),
(300, 'ConstructionManhoursSteelwork', 1, 31000, 13020, NULL, 0, 0, 0, 'ConstructionManhoursSteelwork', 0, -1, 0, NULL, NULL, NULL),
(301, 'ConstructionMarineDredgeLocal', 1, 11000, 3000, NULL, -1, 0, 0, 'ConstructionMarineDredgeLocal', 0, -1, 0, NULL, NULL, NULL),
(302, 'ConstructionMarineDredgeRemote', 1, 11000, 3000, NULL, -1, 0, 0, 'ConstructionMarineDredgeRemote', 0, -1, 0, NULL, NULL, NULL),
(303, 'ConstructionRateSteelScrap1', 1, 13000, 4010, NULL, 0, 0, 0, 'ConstructionRateSteelScrap1', 0, -1, 0, NULL, NULL, NULL),
(304, 'ConstructionRateSteelScrap2', 1, 13000, 4010, NULL, 0, 0, 0, 'ConstructionRateSteelScrap2', 0, -1, 0, NULL, NULL, NULL),
(305, 'ConstructionSupportVesselCostUnitRate', 1, 24000, 6030, NULL, -1, 0, 0, 'ConstructionSupportVesselCostUnitRate', 0, -1, 0, NULL, NULL, NULL),
(307, 'Contingency', 1, 0, 0, NULL, 0, 0, 0, 'Contingency', 0, -1, 0, NULL, NULL, NULL),
(308, 'ControlCentre_Size_te_Item', NULL, 0, 0, 'tblTFMassCCS', 0, 0, 0, 'ControlCentre_Size_te_Item', 0, -1, 0, NULL, NULL, NULL),
(310, 'CostCBSStructuralSteelForTopsides', 1, 13000, 4010, NULL, 0, 0, 0, 'CostCBSStructuralSteelForTopsides', 0, -1, 0, NULL, NULL, NULL),
(311, 'CostCertificationAsPercentage', 1, 0, 0, NULL, 0, 0, 0, 'CostCertificationAsPercentage', 0, -1, 0, NULL, NULL, NULL),
(312, 'CostCivilUnitBuildings', 1, 6000, 2000, NULL, 0, 0, 0, 'CostCivilUnitBuildings', 0, -1, 0, NULL, NULL, NULL),
(313, 'CostCivilUnitFoundations', 1, 6000, 2000, NULL, 0, 0, 0, 'CostCivilUnitFoundations', 0, -1, 0, NULL, NULL, NULL),
(314, 'CostCivilUnitRoads', 1, 6000, 2000, NULL, 0, 0, 0, 'CostCivilUnitRoads', 0, -1, 0, NULL, NULL, NULL),
(315, 'CostCivilUnitVehicleAccess', 1, 6000, 2000, NULL, 0, 0, 0, 'CostCivilUnitVehicleAccess', 0, -1, 0, NULL, NULL, NULL),
(316, 'CostContingencyAsPercentage', 1, 0, 0, NULL, 0, 0, 0, 'CostContingencyAsPercentage', 0, -1, 0, NULL, NULL, NULL),
(317, 'CostDatabaseDiverlessManifoldLegsStructureMaterialUnitRate', 1, 13000, 4010, NULL, -1, 0, 0, 'CostDatabaseDiverlessManifoldLegsStructureMaterialUnitRate', 0, -1, 0, NULL, NULL, NULL),
(318, 'CostDatabaseDiverlessManifoldPilesMaterialUnitRate', 1, 13000, 4010, NULL, -1, 0, 0, 'CostDatabaseDiverlessManifoldPilesMaterialUnitRate', 0, -1, 0, NULL, NULL, NULL),
(319, 'CostDatabaseDiverlessManifoldPipingAndValveMaterialUnitRate', 1, 13000, 4010, NULL, -1, 0, 0, 'CostDatabaseDiverlessManifoldPipingAndValveMaterialUnitRate', 0, -1, 0, NULL, NULL, NULL),
(320, 'CostDatabaseDiverlessManifoldProtectionStructureMaterialUnitRate', 1, 13000, 4010, NULL, -1, 0, 0, 'CostDatabaseDiverlessManifoldProtectionStructureMaterialUnitRate', 0, -1, 0, NULL, NULL, NULL),
(321, 'CostDatabaseLookupTableSubseaDistributionUnitConnectorScale', NULL, 0, 0, 'CostDatabaseLookupTableSubseaDistributionUnitConnectorScale', 0, 0, 0, 'CostDatabaseLookupTableSubseaDistributionUnitConnectorScale', 0, -1, 0, NULL, NULL, NULL),
(322, 'CostDatabaseLookupTableSubseaDistributionUnitConnectorScaleConnectorCount', 1, 0, 0, NULL, 0, 0, 0, 'CostDatabaseLookupTableSubseaDistributionUnitConnectorScaleConnectorCount', 0, -1, 0, NULL, NULL, NULL),
(323, 'CostDatabaseLookupTableSubseaDistributionUnitConnectorScaleImport', 1, 0, 0, NULL, 0, 0, 0, 'CostDatabaseLookupTableSubseaDistributionUnitConnectorScaleImport', 0, -1, 0, NULL, NULL, NULL),
(324, 'CostDatabaseManifoldConnectorsMarkupDiverless', 1, 0, 0, NULL, 0, 0, 0, 'CostDatabaseManifoldConnectorsMarkupDiverless', 0, -1, 0, NULL, NULL, NULL),
(325, 'CostDatabaseManifoldConnectorsUmbilicalBundleMultiCableDownlineHydraulic', 1, 0, 0, NULL, 0, 0, 0, 'CostDatabaseManifoldConnectorsUmbilicalBundleMultiCableDownlineHydraulic', 0, -1, 0, NULL, NULL, NULL),
(326, 'CostDatabaseManifoldConnectorsUmbilicalBundleMultiCableDownlineMass', 1, 0, 0, NULL, 0, 0, 0, 'CostDatabaseManifoldConnectorsUmbilicalBundleMultiCableDownlineMass', 0, -1, 0, NULL, NULL, NULL),
(327, 'CostDatabaseManifoldLabourRate', 1, 27000, 12020, NULL, -1, 0, 0, 'CostDatabaseManifoldLabourRate', 0, -1, 0, NULL, NULL, NULL),
(328, 'CostDatabaseManifoldLegsFabricationRate', 1, 13000, 4010, NULL, 0, 0, 0, 'CostDatabaseManifoldLegsFabricationRate', 0, -1, 0, NULL, NULL, NULL),
(329, 'CostDatabaseManifoldLegsStructureMaterialUnitRate', 1, 13000, 4010, NULL, -1, 0, 0, 'CostDatabaseManifoldLegsStructureMaterialUnitRate', 0, -1, 0, NULL, NULL, NULL),
(330, 'CostDatabaseManifoldPilesFabricationRate', 1, 13000, 4010, NULL, 0, 0, 0, 'CostDatabaseManifoldPilesFabricationRate', 0, -1, 0, NULL, NULL, NULL),
(331, 'CostDatabaseManifoldPilesMaterialUnitRate', 1, 13000, 4010, NULL, -1, 0, 0, 'CostDatabaseManifoldPilesMaterialUnitRate', 0, -1, 0, NULL, NULL, NULL),
(332, 'CostDatabaseManifoldPipingAndValveFabricationRate', 1, 13000, 4010, NULL, 0, 0, 0, 'CostDatabaseManifoldPipingAndValveFabricationRate', 0, -1, 0, NULL, NULL, NULL),
(333, 'CostDatabaseManifoldPipingAndValveMaterialUnitRate', 1, 13000, 4010, NULL, -1, 0, 0, 'CostDatabaseManifoldPipingAndValveMaterialUnitRate', 0, -1, 0, NULL, NULL, NULL),
(334, 'CostDatabaseManifoldProtectionStructureFabricationRate', 1, 13000, 4010, NULL, 0, 0, 0, 'CostDatabaseManifoldProtectionStructureFabricationRate', 0, -1, 0, NULL, NULL, NULL),
(335, 'CostDatabaseManifoldProtectionStructureMaterialUnitRate', 1, 13000, 4010, NULL, -1, 0, 0, 'CostDatabaseManifoldProtectionStructureMaterialUnitRate', 0, -1, 0, NULL, NULL, NULL),
(336, 'CostDatabaseRetrievableModuleConfigurationBasicStructureFabricationRate', 1, 13000, 4010, NULL, 0, 0, 0, 'CostDatabaseRetrievableModuleConfigurationBasicStructureFabricationRate', 0, -1, 0, NULL, NULL, NULL),
(337, 'CostDatabaseRetrievableModuleConfigurationBasicStructureMaterialUnitRate', 1, 13000, 4010, NULL, -1, 0, 0, 'CostDatabaseRetrievableModuleConfigurationBasicStructureMaterialUnitRate', 0, -1, 0, NULL, NULL, NULL),
(338, 'CostDatabaseRetrievableModuleConfigurationLabourRate', 1, 27000, 12020, NULL, -1, 0, 0, 'CostDatabaseRetrievableModuleConfigurationLabourRate', 0, -1, 0, NULL, NULL, NULL),
(339, 'CostDatabaseRetrievableModuleConfigurationPilesFabricationRate', 1, 13000, 4010, NULL, 0, 0, 0, 'CostDatabaseRetrievableModuleConfigurationPilesFabricationRate', 0, -1, 0, NULL, NULL, NULL),
(340, 'CostDatabaseRetrievableModuleConfigurationPilesMaterialUnitRate', 1, 13000, 4010, NULL, -1, 0, 0, 'CostDatabaseRetrievableModuleConfigurationPilesMaterialUnitRate', 0, -1, 0, NULL, NULL, NULL),
(341, 'CostDatabaseRetrievableModuleConfigurationPipingAndValveFabricationRate', 1, 13000, 4010, NULL, 0, 0, 0, 'CostDatabaseRetrievableModuleConfigurationPipingAndValveFabricationRate', 0, -1, 0, NULL, NULL, NULL),
(342, 'CostDatabaseRetrievableModuleConfigurationPipingAndValveMaterialUnitRate', 1, 13000, 4010, NULL, -1, 0, 0, 'CostDatabaseRetrievableModuleConfigurationPipingAndValveMaterialUnitRate', 0, -1, 0, NULL, NULL, NULL),
(343, 'CostDatabaseRetrievableModuleConfigurationProtectionStructureFabricationRate', 1, 13000, 4010, NULL, 0, 0, 0, 'CostDatabaseRetrievableModuleConfigurationProtectionStructureFabricationRate', 0, -1, 0, NULL, NULL, NULL),
(344, 'CostDatabaseRetrievableModuleConfigurationProtectionStructureMaterialUnitRate', 1, 13000, 4010, NULL, -1, 0, 0, 'CostDatabaseRetrievableModuleConfigurationProtectionStructureMaterialUnitRate', 0, -1, 0, NULL, NULL, NULL),
(345, 'CostDecommCsvDaily', 1, 24000, 6030, NULL, -1, 0, 0, 'CostDecommCsvDaily', 0, -1, 0, NULL, NULL, NULL),
(346, 'CostDecommDsvDaily', 1, 24000, 6030, NULL, -1, 0, 0, 'CostDecommDsvDaily', 0, -1, 0, NULL, NULL, NULL),
(347, 'CostDecommFlushingRatePerKmPerDay', 1, 24000, 6030, NULL, -1, 0, 0, 'CostDecommFlushingRatePerKmPerDay', 0, -1, 0, NULL, NULL, NULL),
(348, 'CostDecommJettingRatePerDay', 1, 24000, 6030, NULL, -1, 0, 0, 'CostDecommJettingRatePerDay', 0, -1, 0, NULL, NULL, NULL),
(349, 'CostDecommPiggingRatePerKmPerDay', 1, 24000, 6030, NULL, -1, 0, 0, 'CostDecommPiggingRatePerKmPerDay', 0, -1, 0, NULL, NULL, NULL),
(350, 'CostDecommPipelayRatePerKmPerDay', 1, 24000, 6030, NULL, -1, 0, 0, 'CostDecommPipelayRatePerKmPerDay', 0, -1, 0, NULL, NULL, NULL),
(351, 'CostDecommShoreApproach', 1, 0, 0, NULL, 0, 0, 0, 'CostDecommShoreApproach', 0, -1, 0, NULL, NULL, NULL),
(352, 'CostDecommSurveysRatePerDay', 1, 24000, 6030, NULL, -1, 0, 0, 'CostDecommSurveysRatePerDay', 0, -1, 0, NULL, NULL, NULL),
(353, 'CostDecommTankerRatePerDay', 1, 24000, 6030, NULL, -1, 0, 0, 'CostDecommTankerRatePerDay', 0, -1, 0, NULL, NULL, NULL),
(354, 'CostDecommWasteDisposalRatePerDay', 1, 24000, 6030, NULL, -1, 0, 0, 'CostDecommWasteDisposalRatePerDay', 0, -1, 0, NULL, NULL, NULL),
(355, 'CostDesignRatePerKm', 1, 1000, 1010, NULL, 0, 0, 0, 'CostDesignRatePerKm', 0, -1, 0, NULL, NULL, NULL),
(356, 'CostFlowlinesMaterialCost', NULL, 0, 0, 'tblRtfOnLoadFlowLineMinMax', 0, 0, 0, 'CostFlowlinesMaterialCost', 0, -1, 0, NULL, NULL, NULL),
(357, 'CostInsuranceAsPercentage', 1, 0, 0, NULL, 0, 0, 0, 'CostInsuranceAsPercentage', 0, -1, 0, NULL, NULL, NULL),
(358, 'CostJ5AccessFact', 1, 13000, 4010, NULL, -1, 0, 0, 'CostJ5AccessFact', 0, -1, 0, NULL, NULL, NULL),
(359, 'CostJ5Ballast', 1, 0, 0, NULL, 0, 0, 0, 'CostJ5Ballast', 0, -1, 0, NULL, NULL, NULL),
(360, 'CostJ5BargeCuttingSpread', 1, 24000, 6030, NULL, -1, 0, 0, 'CostJ5BargeCuttingSpread', 0, -1, 0, NULL, NULL, NULL),
(361, 'CostJ5BargeLandingSpread', 1, 24000, 6030, NULL, -1, 0, 0, 'CostJ5BargeLandingSpread', 0, -1, 0, NULL, NULL, NULL),
(362, 'CostJ5BargeSpreadLong', 1, 0, 0, NULL, 0, 0, 0, 'CostJ5BargeSpreadLong', 0, -1, 0, NULL, NULL, NULL),
(363, 'CostJ5BargeSpreadStd', NULL, 0, 0, 'CostJ5BargeSpreadStd', 0, 0, 0, 'CostJ5BargeSpreadStd', 0, -1, 0, NULL, NULL, NULL),
(364, 'CostJ5BargeSupportBargeDay', 1, 22000, 6030, NULL, 0, 0, 0, 'CostJ5BargeSupportBargeDay', 0, -1, 0, NULL, NULL, NULL),
(365, 'CostJ5BargeSupportVesselDay', 1, 22000, 6030, NULL, 0, 0, 0, 'CostJ5BargeSupportVesselDay', 0, -1, 0, NULL, NULL, NULL),
(366, 'CostJ5BargeTransSpreadTow', 1, 0, 0, NULL, 0, 0, 0, 'CostJ5BargeTransSpreadTow', 0, -1, 0, NULL, NULL, NULL),
(367, 'CostJ5BargeTransSpreadTowing', NULL, 0, 0, 'CostJ5BargeTransSpreadTowing', 0, 0, 0, 'CostJ5BargeTransSpreadTowing', 0, -1, 0, NULL, NULL, NULL),
(368, 'CostJ5Certification', 1, 0, 0, NULL, 0, 0, 0, 'CostJ5Certification', 0, -1, 0, NULL, NULL, NULL),
(369, 'CostJ5Contingency', 1, 0, 0, NULL, 0, 0, 0, 'CostJ5Contingency', 0, -1, 0, NULL, NULL, NULL),
(370, 'CostJ5Design', 1, 0, 0, NULL, -1, 0, 0, 'CostJ5Design', 0, -1, 0, NULL, NULL, NULL),
(371, 'CostJ5FabAccess', 1, 13000, 4010, NULL, 0, 0, 0, 'CostJ5FabAccess', 0, -1, 0, NULL, NULL, NULL),
(372, 'CostJ5FabPadEyes', 1, 13000, 4010, NULL, 0, 0, 0, 'CostJ5FabPadEyes', 0, -1, 0, NULL, NULL, NULL),
(373, 'CostJ5FabSewfastAbove', 1, 13000, 4010, NULL, 0, 0, 0, 'CostJ5FabSewfastAbove', 0, -1, 0, NULL, NULL, NULL),
(374, 'CostJ5FabTanks', 1, 13000, 4010, NULL, 0, 0, 0, 'CostJ5FabTanks', 0, -1, 0, NULL, NULL, NULL),
(375, 'CostJ5FabricatorFact', 1, 0, 0, NULL, 0, 0, 0, 'CostJ5FabricatorFact', 0, -1, 0, NULL, NULL, NULL),
(376, 'CostJ5FlotationTanks', 1, 13000, 4010, NULL, -1, 0, 0, 'CostJ5FlotationTanks', 0, -1, 0, NULL, NULL, NULL),
(377, 'CostJ5Freight', 1, 0, 0, NULL, 0, 0, 0, 'CostJ5Freight', 0, -1, 0, NULL, NULL, NULL),
(378, 'CostJ5Insurance', 1, 0, 0, NULL, 0, 0, 0, 'CostJ5Insurance', 0, -1, 0, NULL, NULL, NULL),
(379, 'CostJ5Lashing', 1, 13000, 4010, NULL, -1, 0, 0, 'CostJ5Lashing', 0, -1, 0, NULL, NULL, NULL),
(380, 'CostJ5PadEyes', 1, 13000, 4010, NULL, -1, 0, 0, 'CostJ5PadEyes', 0, -1, 0, NULL, NULL, NULL),
(381, 'CostJ5ProjMgnt', 1, 0, 0, NULL, -1, 0, 0, 'CostJ5ProjMgnt', 0, -1, 0, NULL, NULL, NULL),
(382, 'CostJ5RigCost', NULL, 0, 0, 'CostJ5RigCost', 0, 0, 0, 'CostJ5RigCost', 0, -1, 0, NULL, NULL, NULL),
(383, 'CostJ5RigCostRate', 1, 0, 0, NULL, 0, 0, 0, 'CostJ5RigCostRate', 0, -1, 0, NULL, NULL, NULL),
(384, 'CostJ5Scrap', 1, 13000, 4010, NULL, -1, 0, 0, 'CostJ5Scrap', 0, -1, 0, NULL, NULL, NULL),
(385, 'CostJ5SeafastFact', 1, 0, 0, NULL, 0, 0, 0, 'CostJ5SeafastFact', 0, -1, 0, NULL, NULL, NULL),
(386, 'CostLngMetering', 1, 13000, 4010, NULL, -1, 0, 0, 'CostLngMetering', 0, -1, 0, NULL, NULL, NULL),
(387, 'CostLngTank36Ni', NULL, 0, 0, 'CostLngTank36Ni', 0, 0, 0, 'CostLngTank36Ni', 0, -1, 0, NULL, NULL, NULL),
(388, 'CostLngTank3GMembranePrestressed', NULL, 0, 0, 'CostLngTank3GMembranePrestressed', 0, 0, 0, 'CostLngTank3GMembranePrestressed', 0, -1, 0, NULL, NULL, NULL),
(389, 'CostLngTank3GMembraneSelfSupporting', NULL, 0, 0, 'CostLngTank3GMembraneSelfSupporting', 0, 0, 0, 'CostLngTank3GMembraneSelfSupporting', 0, -1, 0, NULL, NULL, NULL),
(390, 'CostLngTank9Ni', NULL, 0, 0, 'CostLngTank9Ni', 0, 0, 0, 'CostLngTank9Ni', 0, -1, 0, NULL, NULL, NULL),
(391, 'CostMarineUnitRates', NULL, 0, 0, 'tblRtfOnLoadVapourArms', 0, 0, 0, 'CostMarineUnitRates', 0, -1, 0, NULL, NULL, NULL),
(392, 'CostMercuryRemovalBedWt', 1, 0, 0, NULL, 0, 0, 0, 'CostMercuryRemovalBedWt', 0, -1, 0, NULL, NULL, NULL),
(393, 'CostMercuryRemovalVesselWt', 1, 0, 0, NULL, 0, 0, 0, 'CostMercuryRemovalVesselWt', 0, -1, 0, NULL, NULL, NULL),
(394, 'CostProjectManagementRatePerKm', 1, 1000, 1010, NULL, 0, 0, 0, 'CostProjectManagementRatePerKm', 0, -1, 0, NULL, NULL, NULL),
(395, 'CostScrapCRA20Inch', 1, 13000, 4010, NULL, -1, 0, 0, 'CostScrapCRA20Inch', 0, -1, 0, NULL, NULL, NULL),
(396, 'CostScrapCarbonSteel20Inch', 1, 13000, 4010, NULL, -1, 0, 0, 'CostScrapCarbonSteel20Inch', 0, -1, 0, NULL, NULL, NULL),
(397, 'CostScrapFibreGlassRatePerKg', 1, 13000, 4010, NULL, -1, 0, 0, 'CostScrapFibreGlassRatePerKg', 0, -1, 0, NULL, NULL, NULL),
(398, 'CostScrapMetalCarcassRatePerKg', 1, 13000, 4010, NULL, -1, 0, 0, 'CostScrapMetalCarcassRatePerKg', 0, -1, 0, NULL, NULL, NULL),
(399, 'CostScrapReelRatePerKg', 1, 13000, 4010, NULL, -1, 0, 0, 'CostScrapReelRatePerKg', 0, -1, 0, NULL, NULL, NULL),
(400, 'CostScrapStainlessSteel20Inch', 1, 13000, 4010, NULL, -1, 0, 0, 'CostScrapStainlessSteel20Inch', 0, -1, 0, NULL, NULL, NULL),
(401, 'CostSheetItem_ChemicalInjectionStorage', 1, 13000, 4010, NULL, 0, 0, 0, 'CostSheetItem_ChemicalInjectionStorage', 0, -1, 0, NULL, NULL, NULL),
(402, 'CostSheetItem_ClosedDrains', 1, 13000, 4010, NULL, 0, 0, 0, 'CostSheetItem_ClosedDrains', 0, -1, 0, NULL, NULL, NULL),
(403, 'CostSheetItem_CoolingMedium', 1, 13000, 4010, NULL, 0, 0, 0, 'CostSheetItem_CoolingMedium', 0, -1, 0, NULL, NULL, NULL),
(404, 'CostSheetItem_DieselStorage', 1, 13000, 4010, NULL, 0, 0, 0, 'CostSheetItem_DieselStorage', 0, -1, 0, NULL, NULL, NULL),
(405, 'CostSheetItem_Firefighting', 1, 13000, 4010, NULL, 0, 0, 0, 'CostSheetItem_Firefighting', 0, -1, 0, NULL, NULL, NULL),
(406, 'CostSheetItem_FlareAndVent', 1, 13000, 4010, NULL, 0, 0, 0, 'CostSheetItem_FlareAndVent', 0, -1, 0, NULL, NULL, NULL),
(407, 'CostSheetItem_FuelGas', 1, 13000, 4010, NULL, 0, 0, 0, 'CostSheetItem_FuelGas', 0, -1, 0, NULL, NULL, NULL),
(408, 'CostSheetItem_HeatingMedium', 1, 13000, 4010, NULL, 0, 0, 0, 'CostSheetItem_HeatingMedium', 0, -1, 0, NULL, NULL, NULL),
(409, 'CostSheetItem_InertGas', 1, 13000, 4010, NULL, 0, 0, 0, 'CostSheetItem_InertGas', 0, -1, 0, NULL, NULL, NULL),
(410, 'CostSheetItem_InstrumentAndPlantAir', 1, 13000, 4010, NULL, 0, 0, 0, 'CostSheetItem_InstrumentAndPlantAir', 0, -1, 0, NULL, NULL, NULL),
(411, 'CostSheetItem_OpenDrains', 1, 13000, 4010, NULL, 0, 0, 0, 'CostSheetItem_OpenDrains', 0, -1, 0, NULL, NULL, NULL),
(412, 'CostSheetItem_Other', 1, 13000, 4010, NULL, 0, 0, 0, 'CostSheetItem_Other', 0, -1, 0, NULL, NULL, NULL),
(413, 'CostSheetItem_PlantWater', 1, 13000, 4010, NULL, 0, 0, 0, 'CostSheetItem_PlantWater', 0, -1, 0, NULL, NULL, NULL),
(437, 'Cost_pivAlCoupledSteelPipelinesCalcAnodeMass', 1, 13000, 4010, NULL, -1, 0, 0, 'Cost_pivAlCoupledSteelPipelinesCalcAnodeMass', 0, -1, 0, NULL, NULL, NULL),
(458, 'CsvMobDemob', 1, 24000, 6030, NULL, -1, 0, 0, 'CsvMobDemob', 0, -1, 0, NULL, NULL, NULL),
(459, 'Currency', 1, 0, 0, NULL, 0, 0, 0, 'Currency', 0, -1, 0, NULL, NULL, NULL),
(460, 'CurrencyForMaterialFreight', 1, 0, 0, NULL, 0, 0, 0, 'CurrencyForMaterialFreight', 0, -1, 0, NULL, NULL, NULL),
(465, 'DCS_Size_te_Item', NULL, 0, 0, 'tblTFMassDCS', 0, 0, 0, 'DCS_Size_te_Item', 0, -1, 0, NULL, NULL, NULL),
(467, 'DecomBargeContTotOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomBargeContTotOffshore', 0, -1, 0, NULL, NULL, NULL),
(468, 'DecomBargeDPMOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomBargeDPMOffshore', 0, -1, 0, NULL, NULL, NULL),
(469, 'DecomBargeEquipOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomBargeEquipOffshore', 0, -1, 0, NULL, NULL, NULL),
(470, 'DecomBargeICOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomBargeICOffshore', 0, -1, 0, NULL, NULL, NULL),
(471, 'DecomBargeInstOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomBargeInstOffshore', 0, -1, 0, NULL, NULL, NULL),
(472, 'DecomBargeMatOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomBargeMatOffshore', 0, -1, 0, NULL, NULL, NULL),
(473, 'DecomBargeScrapOffshore', 0, 0, 0, NULL, 0, 0, 0, 'DecomBargeScrapOffshore', 0, -1, 0, NULL, NULL, NULL),
(474, 'DecomBridgeLinkContTotOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomBridgeLinkContTotOffshore', 0, -1, 0, NULL, NULL, NULL),
(475, 'DecomBridgeLinkDPMOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomBridgeLinkDPMOffshore', 0, -1, 0, NULL, NULL, NULL),
(476, 'DecomBridgeLinkFabOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomBridgeLinkFabOffshore', 0, -1, 0, NULL, NULL, NULL),
(477, 'DecomBridgeLinkICOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomBridgeLinkICOffshore', 0, -1, 0, NULL, NULL, NULL),
(478, 'DecomBridgeLinkInstOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomBridgeLinkInstOffshore', 0, -1, 0, NULL, NULL, NULL),
(479, 'DecomBridgeLinkMatOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomBridgeLinkMatOffshore', 0, -1, 0, NULL, NULL, NULL),
(480, 'DecomBridgeLinkScrapOffshore', 0, 0, 0, NULL, 0, 0, 0, 'DecomBridgeLinkScrapOffshore', 0, -1, 0, NULL, NULL, NULL),
(481, 'DecomCylHullContTotOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomCylHullContTotOffshore', 0, -1, 0, NULL, NULL, NULL),
(482, 'DecomCylHullDPMOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomCylHullDPMOffshore', 0, -1, 0, NULL, NULL, NULL),
(483, 'DecomCylHullFabOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomCylHullFabOffshore', 0, -1, 0, NULL, NULL, NULL),
(484, 'DecomCylHullICOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomCylHullICOffshore', 0, -1, 0, NULL, NULL, NULL),
(485, 'DecomCylHullInstOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomCylHullInstOffshore', 0, -1, 0, NULL, NULL, NULL),
(486, 'DecomCylHullMatOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomCylHullMatOffshore', 0, -1, 0, NULL, NULL, NULL),
(487, 'DecomCylHullScrapOffshore', 0, 0, 0, NULL, 0, 0, 0, 'DecomCylHullScrapOffshore', 0, -1, 0, NULL, NULL, NULL),
(488, 'DecomDelayLNGLiq', 1, 22000, 6050, NULL, 0, 0, 0, 'DecomDelayLNGLiq', 0, -1, 0, NULL, NULL, NULL),
(489, 'DecomDelayLNGRegas', 1, 22000, 6050, NULL, 0, 0, 0, 'DecomDelayLNGRegas', 0, -1, 0, NULL, NULL, NULL),
(490, 'DecomDelayOffshore', 1, 22000, 6050, NULL, 0, 0, 0, 'DecomDelayOffshore', 0, -1, 0, NULL, NULL, NULL),
(491, 'DecomDelayOnshore', 1, 22000, 6050, NULL, 0, 0, 0, 'DecomDelayOnshore', 0, -1, 0, NULL, NULL, NULL),
(492, 'DecomDrillSiteConstOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomDrillSiteConstOnshore', 0, -1, 0, NULL, NULL, NULL),
(493, 'DecomDrillSiteContTotOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomDrillSiteContTotOnshore', 0, -1, 0, NULL, NULL, NULL),
(494, 'DecomDrillSiteDPMOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomDrillSiteDPMOnshore', 0, -1, 0, NULL, NULL, NULL),
(495, 'DecomDrillSiteEquipOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomDrillSiteEquipOnshore', 0, -1, 0, NULL, NULL, NULL),
(496, 'DecomDrillSiteICOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomDrillSiteICOnshore', 0, -1, 0, NULL, NULL, NULL),
(497, 'DecomDrillSiteMatOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomDrillSiteMatOnshore', 0, -1, 0, NULL, NULL, NULL),
(498, 'DecomDrillSiteScrapOnshore', 0, 0, 0, NULL, 0, 0, 0, 'DecomDrillSiteScrapOnshore', 0, -1, 0, NULL, NULL, NULL),
(499, 'DecomDurationLNGLiq', 1, 22000, 6050, NULL, 0, 0, 0, 'DecomDurationLNGLiq', 0, -1, 0, NULL, NULL, NULL),
(500, 'DecomDurationLNGRegas', 1, 22000, 6050, NULL, 0, 0, 0, 'DecomDurationLNGRegas', 0, -1, 0, NULL, NULL, NULL),
(501, 'DecomDurationOffshore', 1, 22000, 6050, NULL, 0, 0, 0, 'DecomDurationOffshore', 0, -1, 0, NULL, NULL, NULL),
(502, 'DecomDurationOnshore', 1, 22000, 6050, NULL, 0, 0, 0, 'DecomDurationOnshore', 0, -1, 0, NULL, NULL, NULL),
(503, 'DecomFPSOContTotOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomFPSOContTotOffshore', 0, -1, 0, NULL, NULL, NULL),
(504, 'DecomFPSODPMOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomFPSODPMOffshore', 0, -1, 0, NULL, NULL, NULL),
(505, 'DecomFPSOEquipOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomFPSOEquipOffshore', 0, -1, 0, NULL, NULL, NULL),
(506, 'DecomFPSOFabOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomFPSOFabOffshore', 0, -1, 0, NULL, NULL, NULL),
(507, 'DecomFPSOHUCOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomFPSOHUCOffshore', 0, -1, 0, NULL, NULL, NULL),
(508, 'DecomFPSOICOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomFPSOICOffshore', 0, -1, 0, NULL, NULL, NULL),
(509, 'DecomFPSOInstOffshore', 1, 50000, 30000, NULL, 0, 0, 0, 'DecomFPSOInstOffshore', 0, -1, 0, NULL, NULL, NULL),
(510, 'DecomFPSOMatOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomFPSOMatOffshore', 0, -1, 0, NULL, NULL, NULL),
(511, 'DecomFPSOScrapOffshore', 0, 0, 0, NULL, 0, 0, 0, 'DecomFPSOScrapOffshore', 0, -1, 0, NULL, NULL, NULL),
(512, 'DecomGBSContTotOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomGBSContTotOffshore', 0, -1, 0, NULL, NULL, NULL),
(513, 'DecomGBSDPMOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomGBSDPMOffshore', 0, -1, 0, NULL, NULL, NULL),
(514, 'DecomGBSFabOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomGBSFabOffshore', 0, -1, 0, NULL, NULL, NULL),
(515, 'DecomGBSICOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomGBSICOffshore', 0, -1, 0, NULL, NULL, NULL),
(516, 'DecomGBSInstOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomGBSInstOffshore', 0, -1, 0, NULL, NULL, NULL),
(517, 'DecomGBSMatOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomGBSMatOffshore', 0, -1, 0, NULL, NULL, NULL),
(518, 'DecomGBSScrapOffshore', 0, 0, 0, NULL, 0, 0, 0, 'DecomGBSScrapOffshore', 0, -1, 0, NULL, NULL, NULL),
(519, 'DecomInfraConstOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomInfraConstOnshore', 0, -1, 0, NULL, NULL, NULL),
(520, 'DecomInfraContTotOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomInfraContTotOnshore', 0, -1, 0, NULL, NULL, NULL),
(521, 'DecomInfraDPMOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomInfraDPMOnshore', 0, -1, 0, NULL, NULL, NULL),
(522, 'DecomInfraICOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomInfraICOnshore', 0, -1, 0, NULL, NULL, NULL),
(523, 'DecomInfraMatOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomInfraMatOnshore', 0, -1, 0, NULL, NULL, NULL),
(524, 'DecomInterArrayContTotOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomInterArrayContTotOffshore', 0, -1, 0, NULL, NULL, NULL),
(525, 'DecomInterArrayDPMOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomInterArrayDPMOffshore', 0, -1, 0, NULL, NULL, NULL),
(526, 'DecomInterArrayDetailOffshore', 0, 0, 0, NULL, 0, 0, 0, 'DecomInterArrayDetailOffshore', 0, -1, 0, NULL, NULL, NULL),
(527, 'DecomInterArrayICOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomInterArrayICOffshore', 0, -1, 0, NULL, NULL, NULL),
(528, 'DecomInterArrayInstOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomInterArrayInstOffshore', 0, -1, 0, NULL, NULL, NULL),
(529, 'DecomInterArrayMatOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomInterArrayMatOffshore', 0, -1, 0, NULL, NULL, NULL),
(530, 'DecomInterArrayScrapOffshore', 0, 0, 0, NULL, 0, 0, 0, 'DecomInterArrayScrapOffshore', 0, -1, 0, NULL, NULL, NULL),
(531, 'DecomJacketContTotOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomJacketContTotOffshore', 0, -1, 0, NULL, NULL, NULL),
(532, 'DecomJacketDPMOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomJacketDPMOffshore', 0, -1, 0, NULL, NULL, NULL),
(533, 'DecomJacketDetailOffshore', 0, 0, 0, NULL, 0, 0, 0, 'DecomJacketDetailOffshore', 0, -1, 0, NULL, NULL, NULL),
(534, 'DecomJacketFabOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomJacketFabOffshore', 0, -1, 0, NULL, NULL, NULL),
(535, 'DecomJacketICOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomJacketICOffshore', 0, -1, 0, NULL, NULL, NULL),
(536, 'DecomJacketInstOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomJacketInstOffshore', 0, -1, 0, NULL, NULL, NULL),
(537, 'DecomJacketMatOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomJacketMatOffshore', 0, -1, 0, NULL, NULL, NULL),
(538, 'DecomJacketScrapOffshore', 0, 0, 0, NULL, 0, 0, 0, 'DecomJacketScrapOffshore', 0, -1, 0, NULL, NULL, NULL),
(539, 'DecomLNGLiqConstOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomLNGLiqConstOnshore', 0, -1, 0, NULL, NULL, NULL),
(540, 'DecomLNGLiqContTotOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomLNGLiqContTotOnshore', 0, -1, 0, NULL, NULL, NULL),
(541, 'DecomLNGLiqDPMOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomLNGLiqDPMOnshore', 0, -1, 0, NULL, NULL, NULL),
(542, 'DecomLNGLiqEquipOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomLNGLiqEquipOnshore', 0, -1, 0, NULL, NULL, NULL),
(543, 'DecomLNGLiqICOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomLNGLiqICOnshore', 0, -1, 0, NULL, NULL, NULL),
(544, 'DecomLNGLiqMatOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomLNGLiqMatOnshore', 0, -1, 0, NULL, NULL, NULL),
(545, 'DecomLNGLiqPrefOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomLNGLiqPrefOnshore', 0, -1, 0, NULL, NULL, NULL),
(546, 'DecomLNGLiqScrapOnshore', 0, 0, 0, NULL, 0, 0, 0, 'DecomLNGLiqScrapOnshore', 0, -1, 0, NULL, NULL, NULL),
(547, 'DecomLNGRegasConstOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomLNGRegasConstOnshore', 0, -1, 0, NULL, NULL, NULL),
(548, 'DecomLNGRegasContTotOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomLNGRegasContTotOnshore', 0, -1, 0, NULL, NULL, NULL),
(549, 'DecomLNGRegasDPMOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomLNGRegasDPMOnshore', 0, -1, 0, NULL, NULL, NULL),
(550, 'DecomLNGRegasEquipOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomLNGRegasEquipOnshore', 0, -1, 0, NULL, NULL, NULL),
(551, 'DecomLNGRegasICOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomLNGRegasICOnshore', 0, -1, 0, NULL, NULL, NULL),
(552, 'DecomLNGRegasMatOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomLNGRegasMatOnshore', 0, -1, 0, NULL, NULL, NULL),
(553, 'DecomLNGRegasPrefOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomLNGRegasPrefOnshore', 0, -1, 0, NULL, NULL, NULL),
(554, 'DecomLNGRegasScrapOnshore', 0, 0, 0, NULL, 0, 0, 0, 'DecomLNGRegasScrapOnshore', 0, -1, 0, NULL, NULL, NULL),
(555, 'DecomMarineTermConstOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomMarineTermConstOnshore', 0, -1, 0, NULL, NULL, NULL),
(556, 'DecomMarineTermContTotOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomMarineTermContTotOnshore', 0, -1, 0, NULL, NULL, NULL),
(557, 'DecomMarineTermDPMOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomMarineTermDPMOnshore', 0, -1, 0, NULL, NULL, NULL),
(558, 'DecomMarineTermEquipOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomMarineTermEquipOnshore', 0, -1, 0, NULL, NULL, NULL),
(559, 'DecomMarineTermICOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomMarineTermICOnshore', 0, -1, 0, NULL, NULL, NULL),
(560, 'DecomMarineTermMatOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomMarineTermMatOnshore', 0, -1, 0, NULL, NULL, NULL),
(561, 'DecomMarineTermPrefOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomMarineTermPrefOnshore', 0, -1, 0, NULL, NULL, NULL),
(562, 'DecomMarineTermScrapOnshore', 0, 0, 0, NULL, 0, 0, 0, 'DecomMarineTermScrapOnshore', 0, -1, 0, NULL, NULL, NULL),
(563, 'DecomOffLoadContTotOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomOffLoadContTotOffshore', 0, -1, 0, NULL, NULL, NULL),
(564, 'DecomOffLoadDPMOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomOffLoadDPMOffshore', 0, -1, 0, NULL, NULL, NULL),
(565, 'DecomOffLoadEquipOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomOffLoadEquipOffshore', 0, -1, 0, NULL, NULL, NULL),
(566, 'DecomOffLoadICOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomOffLoadICOffshore', 0, -1, 0, NULL, NULL, NULL),
(567, 'DecomOffLoadInstOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomOffLoadInstOffshore', 0, -1, 0, NULL, NULL, NULL),
(568, 'DecomOffLoadMatOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomOffLoadMatOffshore', 0, -1, 0, NULL, NULL, NULL),
(569, 'DecomOffLoadScrapOffshore', 0, 0, 0, NULL, 0, 0, 0, 'DecomOffLoadScrapOffshore', 0, -1, 0, NULL, NULL, NULL),
(570, 'DecomPipeConstOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomPipeConstOnshore', 0, -1, 0, NULL, NULL, NULL),
(571, 'DecomPipeContTotOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomPipeContTotOnshore', 0, -1, 0, NULL, NULL, NULL),
(572, 'DecomPipeDPMOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomPipeDPMOnshore', 0, -1, 0, NULL, NULL, NULL),
(573, 'DecomPipeEquipOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomPipeEquipOnshore', 0, -1, 0, NULL, NULL, NULL),
(574, 'DecomPipeICOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomPipeICOnshore', 0, -1, 0, NULL, NULL, NULL),
(575, 'DecomPipeMatOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomPipeMatOnshore', 0, -1, 0, NULL, NULL, NULL),
(576, 'DecomPipePrefOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomPipePrefOnshore', 0, -1, 0, NULL, NULL, NULL),
(577, 'DecomPipeScrapOnshore', 0, 0, 0, NULL, 0, 0, 0, 'DecomPipeScrapOnshore', 0, -1, 0, NULL, NULL, NULL),
(578, 'DecomPowerCableContTotOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomPowerCableContTotOffshore', 0, -1, 0, NULL, NULL, NULL),
(579, 'DecomPowerCableDPMOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomPowerCableDPMOffshore', 0, -1, 0, NULL, NULL, NULL),
(580, 'DecomPowerCableICOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomPowerCableICOffshore', 0, -1, 0, NULL, NULL, NULL),
(581, 'DecomPowerCableInstOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomPowerCableInstOffshore', 0, -1, 0, NULL, NULL, NULL),
(582, 'DecomPowerCableMatOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomPowerCableMatOffshore', 0, -1, 0, NULL, NULL, NULL),
(583, 'DecomPowerCableScrapOffshore', 0, 0, 0, NULL, 0, 0, 0, 'DecomPowerCableScrapOffshore', 0, -1, 0, NULL, NULL, NULL),
(584, 'DecomProdFacTotConstOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomProdFacTotConstOnshore', 0, -1, 0, NULL, NULL, NULL),
(585, 'DecomProdFacTotContTotOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomProdFacTotContTotOnshore', 0, -1, 0, NULL, NULL, NULL),
(586, 'DecomProdFacTotDPMOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomProdFacTotDPMOnshore', 0, -1, 0, NULL, NULL, NULL),
(587, 'DecomProdFacTotEquipOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomProdFacTotEquipOnshore', 0, -1, 0, NULL, NULL, NULL),
(588, 'DecomProdFacTotICOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomProdFacTotICOnshore', 0, -1, 0, NULL, NULL, NULL),
(589, 'DecomProdFacTotMatOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomProdFacTotMatOnshore', 0, -1, 0, NULL, NULL, NULL),
(590, 'DecomProdFacTotPrefOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomProdFacTotPrefOnshore', 0, -1, 0, NULL, NULL, NULL),
(591, 'DecomProdFacTotScrapOnshore', 0, 0, 0, NULL, 0, 0, 0, 'DecomProdFacTotScrapOnshore', 0, -1, 0, NULL, NULL, NULL),
(592, 'DecomSemiContTotOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomSemiContTotOffshore', 0, -1, 0, NULL, NULL, NULL),
(593, 'DecomSemiDPMOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomSemiDPMOffshore', 0, -1, 0, NULL, NULL, NULL),
(594, 'DecomSemiEquipOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomSemiEquipOffshore', 0, -1, 0, NULL, NULL, NULL),
(595, 'DecomSemiFabOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomSemiFabOffshore', 0, -1, 0, NULL, NULL, NULL),
(596, 'DecomSemiHUCOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomSemiHUCOffshore', 0, -1, 0, NULL, NULL, NULL),
(597, 'DecomSemiICOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomSemiICOffshore', 0, -1, 0, NULL, NULL, NULL),
(598, 'DecomSemiInstOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomSemiInstOffshore', 0, -1, 0, NULL, NULL, NULL),
(599, 'DecomSemiMatOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomSemiMatOffshore', 0, -1, 0, NULL, NULL, NULL),
(600, 'DecomSemiScrapOffshore', 0, 0, 0, NULL, 0, 0, 0, 'DecomSemiScrapOffshore', 0, -1, 0, NULL, NULL, NULL),
(601, 'DecomSparContTotOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomSparContTotOffshore', 0, -1, 0, NULL, NULL, NULL),
(602, 'DecomSparDPMOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomSparDPMOffshore', 0, -1, 0, NULL, NULL, NULL),
(603, 'DecomSparFabOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomSparFabOffshore', 0, -1, 0, NULL, NULL, NULL),
(604, 'DecomSparICOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomSparICOffshore', 0, -1, 0, NULL, NULL, NULL),
(605, 'DecomSparInstOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomSparInstOffshore', 0, -1, 0, NULL, NULL, NULL),
(606, 'DecomSparMatOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomSparMatOffshore', 0, -1, 0, NULL, NULL, NULL),
(607, 'DecomSparScrapOffshore', 0, 0, 0, NULL, 0, 0, 0, 'DecomSparScrapOffshore', 0, -1, 0, NULL, NULL, NULL),
(608, 'DecomSubseaContTotOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomSubseaContTotOffshore', 0, -1, 0, NULL, NULL, NULL),
(609, 'DecomSubseaDPMOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomSubseaDPMOffshore', 0, -1, 0, NULL, NULL, NULL),
(610, 'DecomSubseaEquipOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomSubseaEquipOffshore', 0, -1, 0, NULL, NULL, NULL),
(611, 'DecomSubseaICOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomSubseaICOffshore', 0, -1, 0, NULL, NULL, NULL),
(612, 'DecomSubseaInstOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomSubseaInstOffshore', 0, -1, 0, NULL, NULL, NULL),
(613, 'DecomSubseaMatOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomSubseaMatOffshore', 0, -1, 0, NULL, NULL, NULL),
(614, 'DecomSubseaScrapOffshore', 0, 0, 0, NULL, 0, 0, 0, 'DecomSubseaScrapOffshore', 0, -1, 0, NULL, NULL, NULL),
(615, 'DecomTLPContTotOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomTLPContTotOffshore', 0, -1, 0, NULL, NULL, NULL),
(616, 'DecomTLPDPMOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomTLPDPMOffshore', 0, -1, 0, NULL, NULL, NULL),
(617, 'DecomTLPFabOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomTLPFabOffshore', 0, -1, 0, NULL, NULL, NULL),
(618, 'DecomTLPICOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomTLPICOffshore', 0, -1, 0, NULL, NULL, NULL),
(619, 'DecomTLPInstOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomTLPInstOffshore', 0, -1, 0, NULL, NULL, NULL),
(620, 'DecomTLPMatOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomTLPMatOffshore', 0, -1, 0, NULL, NULL, NULL),
(621, 'DecomTLPScrapOffshore', 0, 0, 0, NULL, 0, 0, 0, 'DecomTLPScrapOffshore', 0, -1, 0, NULL, NULL, NULL),
(622, 'DecomTopContTotOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomTopContTotOffshore', 0, -1, 0, NULL, NULL, NULL),
(623, 'DecomTopDPMOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomTopDPMOffshore', 0, -1, 0, NULL, NULL, NULL),
(624, 'DecomTopDetailOffshore', 0, 0, 0, NULL, 0, 0, 0, 'DecomTopDetailOffshore', 0, -1, 0, NULL, NULL, NULL),
(625, 'DecomTopEquipOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomTopEquipOffshore', 0, -1, 0, NULL, NULL, NULL),
(626, 'DecomTopFabOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomTopFabOffshore', 0, -1, 0, NULL, NULL, NULL),
(627, 'DecomTopHUCOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomTopHUCOffshore', 0, -1, 0, NULL, NULL, NULL),
(628, 'DecomTopICOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomTopICOffshore', 0, -1, 0, NULL, NULL, NULL),
(629, 'DecomTopInstOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomTopInstOffshore', 0, -1, 0, NULL, NULL, NULL),
(630, 'DecomTopMatOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomTopMatOffshore', 0, -1, 0, NULL, NULL, NULL),
(631, 'DecomTopScrapOffshore', 0, 0, 0, NULL, 0, 0, 0, 'DecomTopScrapOffshore', 0, -1, 0, NULL, NULL, NULL),
(632, 'DecomUserConstOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomUserConstOnshore', 0, -1, 0, NULL, NULL, NULL),
(633, 'DecomUserContTotOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomUserContTotOffshore', 0, -1, 0, NULL, NULL, NULL),
(634, 'DecomUserContTotOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomUserContTotOnshore', 0, -1, 0, NULL, NULL, NULL),
(635, 'DecomUserDPMOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomUserDPMOffshore', 0, -1, 0, NULL, NULL, NULL),
(636, 'DecomUserDPMOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomUserDPMOnshore', 0, -1, 0, NULL, NULL, NULL),
(637, 'DecomUserEquipOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomUserEquipOffshore', 0, -1, 0, NULL, NULL, NULL),
(638, 'DecomUserEquipOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomUserEquipOnshore', 0, -1, 0, NULL, NULL, NULL),
(639, 'DecomUserFabOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomUserFabOffshore', 0, -1, 0, NULL, NULL, NULL),
(640, 'DecomUserHUCOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomUserHUCOffshore', 0, -1, 0, NULL, NULL, NULL),
(641, 'DecomUserICOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomUserICOffshore', 0, -1, 0, NULL, NULL, NULL),
(642, 'DecomUserICOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomUserICOnshore', 0, -1, 0, NULL, NULL, NULL),
(643, 'DecomUserInstOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomUserInstOffshore', 0, -1, 0, NULL, NULL, NULL),
(644, 'DecomUserMatOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomUserMatOffshore', 0, -1, 0, NULL, NULL, NULL),
(645, 'DecomUserMatOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomUserMatOnshore', 0, -1, 0, NULL, NULL, NULL),
(646, 'DecomUserPrefOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomUserPrefOnshore', 0, -1, 0, NULL, NULL, NULL),
(647, 'DecomWellContTotOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomWellContTotOffshore', 0, -1, 0, NULL, NULL, NULL),
(648, 'DecomWellDPMOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomWellDPMOffshore', 0, -1, 0, NULL, NULL, NULL),
(649, 'DecomWellEquipOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomWellEquipOffshore', 0, -1, 0, NULL, NULL, NULL),
(650, 'DecomWellICOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomWellICOffshore', 0, -1, 0, NULL, NULL, NULL),
(651, 'DecomWellInstOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomWellInstOffshore', 0, -1, 0, NULL, NULL, NULL),
(652, 'DecomWellMatOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomWellMatOffshore', 0, -1, 0, NULL, NULL, NULL),
(653, 'DecomWellScrapOffshore', 0, 0, 0, NULL, 0, 0, 0, 'DecomWellScrapOffshore', 0, -1, 0, NULL, NULL, NULL),
(654, 'DecomWellTotConstOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomWellTotConstOnshore', 0, -1, 0, NULL, NULL, NULL),
(655, 'DecomWellTotContTotOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomWellTotContTotOnshore', 0, -1, 0, NULL, NULL, NULL),
(656, 'DecomWellTotDPMOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomWellTotDPMOnshore', 0, -1, 0, NULL, NULL, NULL),
(657, 'DecomWellTotEquipOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomWellTotEquipOnshore', 0, -1, 0, NULL, NULL, NULL),
(658, 'DecomWellTotICOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomWellTotICOnshore', 0, -1, 0, NULL, NULL, NULL),
(659, 'DecomWellTotMatOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomWellTotMatOnshore', 0, -1, 0, NULL, NULL, NULL),
(660, 'DecomWellTotPrefOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomWellTotPrefOnshore', 0, -1, 0, NULL, NULL, NULL),
(661, 'DecomWellTotScrapOnshore', 0, 0, 0, NULL, 0, 0, 0, 'DecomWellTotScrapOnshore', 0, -1, 0, NULL, NULL, NULL),
(662, 'DecomWindFarmContTotOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomWindFarmContTotOffshore', 0, -1, 0, NULL, NULL, NULL),
(663, 'DecomWindFarmDPMOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomWindFarmDPMOffshore', 0, -1, 0, NULL, NULL, NULL),
(664, 'DecomWindFarmEquipOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomWindFarmEquipOffshore', 0, -1, 0, NULL, NULL, NULL),
(665, 'DecomWindFarmFabOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomWindFarmFabOffshore', 0, -1, 0, NULL, NULL, NULL),
(666, 'DecomWindFarmHUCOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomWindFarmHUCOffshore', 0, -1, 0, NULL, NULL, NULL),
(667, 'DecomWindFarmICOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomWindFarmICOffshore', 0, -1, 0, NULL, NULL, NULL),
(668, 'DecomWindFarmInstOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomWindFarmInstOffshore', 0, -1, 0, NULL, NULL, NULL),
(669, 'DecomWindFarmMatOffshore', 1, 0, 0, NULL, 0, 0, 0, 'DecomWindFarmMatOffshore', 0, -1, 0, NULL, NULL, NULL),
(670, 'DecomWindFarmScrapOffshore', 0, 0, 0, NULL, 0, 0, 0, 'DecomWindFarmScrapOffshore', 0, -1, 0, NULL, NULL, NULL),
(695, 'DecommMrtCleanChemicalFactor', 1, 0, 0, NULL, 0, 0, 0, 'DecommMrtCleanChemicalFactor', 0, -1, 0, NULL, NULL, NULL),
(696, 'DecommMrtCleanFlushingFactor', 1, 0, 0, NULL, 0, 0, 0, 'DecommMrtCleanFlushingFactor', 0, -1, 0, NULL, NULL, NULL),
(697, 'DecommMrtCleanPiggingFactor', 1, 0, 0, NULL, 0, 0, 0, 'DecommMrtCleanPiggingFactor', 0, -1, 0, NULL, NULL, NULL),
(721, 'Design', 1, 0, 0, NULL, -1, 0, 0, 'Design', 0, -1, 0, NULL, NULL, NULL),
(722, 'DesignUnitRate', 1, 27000, 12020, NULL, -1, 0, 0, 'DesignUnitRate', 0, -1, 0, NULL, NULL, NULL),
(727, 'DiverSupportVesselTieInCostUnitRate', 1, 24000, 6030, NULL, -1, 0, 0, 'DiverSupportVesselTieInCostUnitRate', 0, -1, 0, NULL, NULL, NULL),
(730, 'DredgeMobDemob', 1, 0, 0, NULL, -1, 0, 0, 'DredgeMobDemob', 0, -1, 0, NULL, NULL, NULL),
(731, 'DredgeVesselCost', 1, 24000, 6030, NULL, -1, 0, 0, 'DredgeVesselCost', 0, -1, 0, NULL, NULL, NULL),
(732, 'DrillingCurrency', 1, 0, 0, NULL, 0, 0, 0, 'DrillingCurrency', 0, -1, 0, NULL, NULL, NULL),
(743, 'DrillingFloaterFuelConsumption_PetroCategory10000', 1, 32000, 15050, NULL, 0, 0, 0, 'DrillingFloaterFuelConsumption_PetroCategory10000', 0, -1, 0, NULL, NULL, NULL),
(744, 'DrillingFloaterFuelConsumption_PetroCategory20000', 1, 32000, 15050, NULL, 0, 0, 0, 'DrillingFloaterFuelConsumption_PetroCategory20000', 0, -1, 0, NULL, NULL, NULL),
(745, 'DrillingFloaterFuelConsumption_PetroCategory30000', 1, 32000, 15050, NULL, 0, 0, 0, 'DrillingFloaterFuelConsumption_PetroCategory30000', 0, -1, 0, NULL, NULL, NULL),
(746, 'DrillingFloaterFuelConsumption_PetroCategory5000', 1, 32000, 15050, NULL, 0, 0, 0, 'DrillingFloaterFuelConsumption_PetroCategory5000', 0, -1, 0, NULL, NULL, NULL),
(747, 'DrillingFloaterFuelConsumption_PetroCategoryCrgt30000', 1, 32000, 15050, NULL, 0, 0, 0, 'DrillingFloaterFuelConsumption_PetroCategoryCrgt30000', 0, -1, 0, NULL, NULL, NULL),
(748, 'DrillingFloaterFuelConsumption_PetroCategoryCrgt30000deepwater', 1, 32000, 15050, NULL, 0, 0, 0, 'DrillingFloaterFuelConsumption_PetroCategoryCrgt30000deepwater', 0, -1, 0, NULL, NULL, NULL),
(749, 'DrillingFloaterFuelConsumption_PetroCategoryCrgt30000deepwaterNG', 1, 32000, 15050, NULL, 0, 0, 0, 'DrillingFloaterFuelConsumption_PetroCategoryCrgt30000deepwaterNG', 0, -1, 0, NULL, NULL, NULL),
(751, 'DrillingUltraDeepwaterFuelConsumption', 1, 32000, 15050, NULL, 0, 0, 0, 'DrillingUltraDeepwaterFuelConsumption', 0, -1, 0, NULL, NULL, NULL),
(753, 'DsvMobDemob', 1, 24000, 6030, NULL, -1, 0, 0, 'DsvMobDemob', 0, -1, 0, NULL, NULL, NULL),
(760, 'ElectricalFabMhPerTon', 1, 31000, 13020, NULL, 0, 0, 0, 'ElectricalFabMhPerTon', 0, -1, 0, NULL, NULL, NULL),
(761, 'ElectricalFabMhRate', 1, 27000, 12020, NULL, -1, 0, 0, 'ElectricalFabMhRate', 0, -1, 0, NULL, NULL, NULL),
(762, 'ElectricalHeatingEhtfPowerControlUnitConstant', 1, 0, 0, NULL, -1, 0, 0, 'ElectricalHeatingEhtfPowerControlUnitConstant', 0, -1, 0, NULL, NULL, NULL),
(763, 'ElectricalHeatingEhtfSwitchPanelConstant', 1, 0, 0, NULL, -1, 0, 0, 'ElectricalHeatingEhtfSwitchPanelConstant', 0, -1, 0, NULL, NULL, NULL),
(764, 'ElectricalHeatingEhtfTransformerCost', 1, 15000, 7010, NULL, -1, 0, 0, 'ElectricalHeatingEhtfTransformerCost', 0, -1, 0, NULL, NULL, NULL),
(765, 'ElectricalHeatingElectricDehPowerControlUnitConstant', 1, 0, 0, NULL, -1, 0, 0, 'ElectricalHeatingElectricDehPowerControlUnitConstant', 0, -1, 0, NULL, NULL, NULL),
(766, 'ElectricalHeatingTransformerCost', 1, 15000, 7010, NULL, -1, 0, 0, 'ElectricalHeatingTransformerCost', 0, -1, 0, NULL, NULL, NULL),
(767, 'ElectricalMaterial', 1, 13000, 4000, NULL, -1, 0, 0, 'ElectricalMaterial', 0, -1, 0, NULL, NULL, NULL),
(768, 'ElectricalMaterialAcidGasCase', 1, 13000, 4000, NULL, -1, 0, 0, 'ElectricalMaterialAcidGasCase', 0, -1, 0, NULL, NULL, NULL),
(770, 'EquipCertification', 1, 0, 0, NULL, 0, 0, 0, 'EquipCertification', 0, -1, 0, NULL, NULL, NULL),
(771, 'EquipFreight', 1, 0, 0, NULL, 0, 0, 0, 'EquipFreight', 0, -1, 0, NULL, NULL, NULL),
(772, 'EquipmentFabMhPerTon', 1, 31000, 13020, NULL, 0, 0, 0, 'EquipmentFabMhPerTon', 0, -1, 0, NULL, NULL, NULL),
(773, 'EquipmentFabMhRate', 1, 27000, 12020, NULL, -1, 0, 0, 'EquipmentFabMhRate', 0, -1, 0, NULL, NULL, NULL),
(780, 'FabricationData_Mhr', 1, 31000, 13010, NULL, 0, 0, 0, 'FabricationData_Mhr', 0, -1, 0, NULL, NULL, NULL),
(797, 'FlareWeights', NULL, 0, 0, 'TabTXFlareWeights', 0, 0, 0, 'FlareWeights', 0, -1, 0, NULL, NULL, NULL),
(798, 'Flare_Factor_UFlare', 1, 13000, 4010, NULL, 0, 0, 0, 'Flare_Factor_UFlare', 0, -1, 0, NULL, NULL, NULL),
(799, 'FloaterHUCRateNotOffshore', 1, 27000, 12020, NULL, 0, 0, 0, 'FloaterHUCRateNotOffshore', 0, -1, 0, NULL, NULL, NULL),
(800, 'FloaterHUCRateOffshore', 1, 27000, 12020, NULL, 0, 0, 0, 'FloaterHUCRateOffshore', 0, -1, 0, NULL, NULL, NULL),
(809, 'FreightEquipmentImported', 1, 0, 0, NULL, 0, 0, 0, 'FreightEquipmentImported', 0, -1, 0, NULL, NULL, NULL),
(810, 'FreightEquipmentLocal', 1, 0, 0, NULL, 0, 0, 0, 'FreightEquipmentLocal', 0, -1, 0, NULL, NULL, NULL),
(811, 'FreightFabYardNonUk', 1, 0, 0, NULL, 0, 0, 0, 'FreightFabYardNonUk', 0, -1, 0, NULL, NULL, NULL),
(812, 'FreightFabYardUk', 1, 0, 0, NULL, 0, 0, 0, 'FreightFabYardUk', 0, -1, 0, NULL, NULL, NULL),
(820, 'FullRigWithDieselEngine_250T_put', 1, 13000, 4010, NULL, -1, 0, 0, 'FullRigWithDieselEngine_250T_put', 0, -1, 0, NULL, NULL, NULL),
(821, 'FullRig_250T_put', 1, 13000, 4010, NULL, -1, 0, 0, 'FullRig_250T_put', 0, -1, 0, NULL, NULL, NULL),
(835, 'GasCompressionCostPerKWCentrifuge', 1, 13000, 4010, NULL, -1, 0, 0, 'GasCompressionCostPerKWCentrifuge', 0, -1, 0, NULL, NULL, NULL),
(836, 'GasCompressionCostPerKWCentrifugeAcidGasCase', 1, 13000, 4010, NULL, -1, 0, 0, 'GasCompressionCostPerKWCentrifugeAcidGasCase', 0, -1, 0, NULL, NULL, NULL),
(837, 'GasCompressionCostPerKWReciprocating', 1, 13000, 4010, NULL, -1, 0, 0, 'GasCompressionCostPerKWReciprocating', 0, -1, 0, NULL, NULL, NULL),
(838, 'GasCompressionCostPerKWReciprocatingAcidGasCase', 1, 13000, 4010, NULL, -1, 0, 0, 'GasCompressionCostPerKWReciprocatingAcidGasCase', 0, -1, 0, NULL, NULL, NULL),
(839, 'GasCompressionCostPerKgCoolersPlate', 1, 13000, 4010, NULL, -1, 0, 0, 'GasCompressionCostPerKgCoolersPlate', 0, -1, 0, NULL, NULL, NULL),
(840, 'GasCompressionCostPerKgCoolersPlateAcidGasCase', 1, 13000, 4010, NULL, -1, 0, 0, 'GasCompressionCostPerKgCoolersPlateAcidGasCase', 0, -1, 0, NULL, NULL, NULL),
(841, 'GasCompressionCostPerKgCoolersShellAndTubeAir', 1, 13000, 4010, NULL, -1, 0, 0, 'GasCompressionCostPerKgCoolersShellAndTubeAir', 0, -1, 0, NULL, NULL, NULL),
(842, 'GasCompressionCostPerKgCoolersShellAndTubeAirAcidGasCase', 1, 13000, 4010, NULL, -1, 0, 0, 'GasCompressionCostPerKgCoolersShellAndTubeAirAcidGasCase', 0, -1, 0, NULL, NULL, NULL),
(843, 'GasCompressionCostPerKgScrubbers', 1, 13000, 4010, NULL, -1, 0, 0, 'GasCompressionCostPerKgScrubbers', 0, -1, 0, NULL, NULL, NULL),
(844, 'GasCompressionCostPerKgScrubbersAcidGasCase', 1, 13000, 4010, NULL, -1, 0, 0, 'GasCompressionCostPerKgScrubbersAcidGasCase', 0, -1, 0, NULL, NULL, NULL),
(845, 'GasENGCostData', NULL, 0, 0, NULL, 0, 0, 0, 'GasENGCostData', 0, -1, 0, NULL, NULL, NULL),
(846, 'GasEngineDatabase01', 1, 0, 0, NULL, 0, 0, 0, 'GasEngineDatabase01', 0, -1, 0, NULL, NULL, NULL),
(850, 'GasInjectionPackageCostFactor', 1, 0, 0, NULL, 0, 0, 0, 'GasInjectionPackageCostFactor', 0, -1, 0, NULL, NULL, NULL),
(851, 'GasMeteringWeights', NULL, 0, 0, 'TabTFMETERINGWEIGHTS', 0, 0, 0, 'GasMeteringWeights', 0, -1, 0, NULL, NULL, NULL),
(856, 'Gas_Processing', NULL, 0, 0, 'tblMeteringWeights', 0, 0, 0, 'Gas_Processing', 0, -1, 0, NULL, NULL, NULL),
(874, 'HUCRateAtShore', 1, 0, 0, NULL, -1, 0, 0, 'HUCRateAtShore', 0, -1, 0, NULL, NULL, NULL),
(875, 'HUCRateByModules', NULL, 0, 0, NULL, 0, 0, 0, 'HUCRateByModules', 0, -1, 0, NULL, NULL, NULL),
(876, 'HUCRateFlotel', 1, 0, 0, NULL, -1, 0, 0, 'HUCRateFlotel', 0, -1, 0, NULL, NULL, NULL),
(877, 'HUCRateInShore', 1, 0, 0, NULL, -1, 0, 0, 'HUCRateInShore', 0, -1, 0, NULL, NULL, NULL),
(878, 'HUCRateOffshore', 1, 0, 0, NULL, -1, 0, 0, 'HUCRateOffshore', 0, -1, 0, NULL, NULL, NULL),
(897, 'InsSSCV', NULL, 0, 0, 'tblInsSSCV', 0, 0, 0, 'InsSSCV', 0, -1, 0, NULL, NULL, NULL),
(898, 'InsSSDV', 1, 24000, 6030, NULL, -1, 0, 0, 'InsSSDV', 0, -1, 0, NULL, NULL, NULL),
(899, 'InstallMatCost_Div', 1, 13000, 4010, NULL, -1, 0, 0, 'InstallMatCost_Div', 0, -1, 0, NULL, NULL, NULL),
(900, 'InstallMatCost_NoDiv', 1, 13000, 4010, NULL, -1, 0, 0, 'InstallMatCost_NoDiv', 0, -1, 0, NULL, NULL, NULL),
(901, 'InstallationMaterialCost_Divers', 1, 13000, 4010, NULL, -1, 0, 0, 'InstallationMaterialCost_Divers', 0, -1, 0, NULL, NULL, NULL),
(902, 'InstallationMaterialCost_NoDivers', 1, 13000, 4010, NULL, -1, 0, 0, 'InstallationMaterialCost_NoDivers', 0, -1, 0, NULL, NULL, NULL),
(905, 'InstrumentsFabMhPerTon', 1, 31000, 13020, NULL, 0, 0, 0, 'InstrumentsFabMhPerTon', 0, -1, 0, NULL, NULL, NULL),
(906, 'InstrumentsFabMhRate', 1, 27000, 12020, NULL, -1, 0, 0, 'InstrumentsFabMhRate', 0, -1, 0, NULL, NULL, NULL),
(907, 'InstrumentsMaterial', 1, 13000, 4000, NULL, -1, 0, 0, 'InstrumentsMaterial', 0, -1, 0, NULL, NULL, NULL),
(908, 'InstrumentsMaterialAcidGasCase', 1, 13000, 4000, NULL, -1, 0, 0, 'InstrumentsMaterialAcidGasCase', 0, -1, 0, NULL, NULL, NULL),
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
(934, 'InsuranceAndBond', 1, 0, 0, NULL, 0, 0, 0, 'InsuranceAndBond', 0, -1, 0, NULL, NULL, NULL),
(935, 'InsuranceCost', 1, 0, 0, NULL, 0, 0, 0, 'InsuranceCost', 0, -1, 0, NULL, NULL, NULL),
(936, 'IntegratedDeckHUCRateNotOffshore', 1, 27000, 12020, NULL, 0, 0, 0, 'IntegratedDeckHUCRateNotOffshore', 0, -1, 0, NULL, NULL, NULL),
(937, 'IntegratedDeckHUCRateOffshore', 1, 27000, 12020, NULL, 0, 0, 0, 'IntegratedDeckHUCRateOffshore', 0, -1, 0, NULL, NULL, NULL),
(963, 'InterventionToolCost', NULL, 0, 0, 'tblInterventionTool', 0, 0, 0, 'InterventionToolCost', 0, -1, 0, NULL, NULL, NULL),
(988, 'JetPCOSP_ProdFacUtilitiesJob_ChemicalInjectionAndStorage', 1, 13000, 4010, NULL, -1, 0, 0, 'JetPCOSP_ProdFacUtilitiesJob_ChemicalInjectionAndStorage', 0, -1, 0, NULL, NULL, NULL),
(989, 'JetPCOSP_ProdFacUtilitiesJob_ClosedDrains', 1, 13000, 4010, NULL, -1, 0, 0, 'JetPCOSP_ProdFacUtilitiesJob_ClosedDrains', 0, -1, 0, NULL, NULL, NULL),
(990, 'JetPCOSP_ProdFacUtilitiesJob_CoolingMedium', 1, 13000, 4010, NULL, -1, 0, 0, 'JetPCOSP_ProdFacUtilitiesJob_CoolingMedium', 0, -1, 0, NULL, NULL, NULL),
(991, 'JetPCOSP_ProdFacUtilitiesJob_DieselStorage', 1, 13000, 4010, NULL, -1, 0, 0, 'JetPCOSP_ProdFacUtilitiesJob_DieselStorage', 0, -1, 0, NULL, NULL, NULL),
(992, 'JetPCOSP_ProdFacUtilitiesJob_Firefighting', 1, 13000, 4010, NULL, -1, 0, 0, 'JetPCOSP_ProdFacUtilitiesJob_Firefighting', 0, -1, 0, NULL, NULL, NULL),
(993, 'JetPCOSP_ProdFacUtilitiesJob_FlareAndVent', 1, 13000, 4010, NULL, -1, 0, 0, 'JetPCOSP_ProdFacUtilitiesJob_FlareAndVent', 0, -1, 0, NULL, NULL, NULL),
(994, 'JetPCOSP_ProdFacUtilitiesJob_FuelGas', 1, 13000, 4010, NULL, -1, 0, 0, 'JetPCOSP_ProdFacUtilitiesJob_FuelGas', 0, -1, 0, NULL, NULL, NULL),
(995, 'JetPCOSP_ProdFacUtilitiesJob_HeatingMedium', 1, 13000, 4010, NULL, -1, 0, 0, 'JetPCOSP_ProdFacUtilitiesJob_HeatingMedium', 0, -1, 0, NULL, NULL, NULL),
(996, 'JetPCOSP_ProdFacUtilitiesJob_InertGas', 1, 13000, 4010, NULL, -1, 0, 0, 'JetPCOSP_ProdFacUtilitiesJob_InertGas', 0, -1, 0, NULL, NULL, NULL),
(997, 'JetPCOSP_ProdFacUtilitiesJob_InstrumentAndPlantAir', 1, 13000, 4010, NULL, -1, 0, 0, 'JetPCOSP_ProdFacUtilitiesJob_InstrumentAndPlantAir', 0, -1, 0, NULL, NULL, NULL),
(998, 'JetPCOSP_ProdFacUtilitiesJob_OpenDrains', 1, 13000, 4010, NULL, -1, 0, 0, 'JetPCOSP_ProdFacUtilitiesJob_OpenDrains', 0, -1, 0, NULL, NULL, NULL),
(999, 'JetPCOSP_ProdFacUtilitiesJob_Other', 1, 13000, 4010, NULL, -1, 0, 0, 'JetPCOSP_ProdFacUtilitiesJob_Other', 0, -1, 0, NULL, NULL, NULL),
(1000, 'JetPCOSP_ProdFacUtilitiesJob_PlantSteam', 1, 13000, 4010, NULL, -1, 0, 0, 'JetPCOSP_ProdFacUtilitiesJob_PlantSteam', 0, -1, 0, NULL, NULL, NULL),
(1001, 'JetPCOSP_ProdFacUtilitiesJob_PlantWater', 1, 13000, 4010, NULL, -1, 0, 0, 'JetPCOSP_ProdFacUtilitiesJob_PlantWater', 0, -1, 0, NULL, NULL, NULL),
(1002, 'JetPCOSP_ProdFacUtilitiesJob_SteamGeneration', 1, 13000, 4010, NULL, -1, 0, 0, 'JetPCOSP_ProdFacUtilitiesJob_SteamGeneration', 0, -1, 0, NULL, NULL, NULL),
(1011, 'LNGDensity', 1, 27000, 12020, NULL, -1, 0, 0, 'LNGDensity', 0, -1, 0, NULL, NULL, NULL),
(1016, 'LNGSeaWaterDensity', 1, 38000, 21000, NULL, 0, 0, 0, 'LNGSeaWaterDensity', 0, -1, 0, NULL, NULL, NULL),
(1018, 'LNGVaporizerExcessAirFactor', 1, 0, 0, NULL, 0, 0, 0, 'LNGVaporizerExcessAirFactor', 0, -1, 0, NULL, NULL, NULL),
(1019, 'LNGVaporizerFudgeFactorSeaWaterRate', 1, 0, 0, NULL, 0, 0, 0, 'LNGVaporizerFudgeFactorSeaWaterRate', 0, -1, 0, NULL, NULL, NULL),
(1020, 'LNGVaporizerHeatDuty', 1, 51000, 31010, NULL, 0, 0, 0, 'LNGVaporizerHeatDuty', 0, -1, 0, NULL, NULL, NULL),
(1021, 'LNGVaporizerPumpDifferential', 1, 0, 0, NULL, 0, 0, 0, 'LNGVaporizerPumpDifferential', 0, -1, 0, NULL, NULL, NULL),
(1022, 'LNGVaporizerSeaChestPressure', 1, 18000, 9000, NULL, 0, 0, 0, 'LNGVaporizerSeaChestPressure', 0, -1, 0, NULL, NULL, NULL),
(1023, 'LNGVaporizerSeawaterRateForDuty', 1, 32000, 15000, NULL, 0, 0, 0, 'LNGVaporizerSeawaterRateForDuty', 0, -1, 0, NULL, NULL, NULL),
(1024, 'LNGVaporizerSubmergedCombustionFootprintRatio', 1, 95000, 63010, NULL, 0, 0, 0, 'LNGVaporizerSubmergedCombustionFootprintRatio', 0, -1, 0, NULL, NULL, NULL),
(1025, 'LNGVaporizerWeights', NULL, 0, 0, 'TabTFLNGVAPORIZERWEIGHTS', 0, 0, 0, 'LNGVaporizerWeights', 0, -1, 0, NULL, NULL, NULL),
(1026, 'LabourCostFactor_ArcticTundra', 1, 0, 0, NULL, 0, 0, 0, 'LabourCostFactor_ArcticTundra', 0, -1, 0, NULL, NULL, NULL),
(1027, 'LabourCostFactor_Desert', 1, 0, 0, NULL, 0, 0, 0, 'LabourCostFactor_Desert', 0, -1, 0, NULL, NULL, NULL),
(1028, 'LabourCostFactor_Grassland', 1, 0, 0, NULL, 0, 0, 0, 'LabourCostFactor_Grassland', 0, -1, 0, NULL, NULL, NULL),
(1029, 'LabourCostFactor_Jungle', 1, 0, 0, NULL, 0, 0, 0, 'LabourCostFactor_Jungle', 0, -1, 0, NULL, NULL, NULL),
(1030, 'LabourCostFactor_Mountains', 1, 0, 0, NULL, 0, 0, 0, 'LabourCostFactor_Mountains', 0, -1, 0, NULL, NULL, NULL),
(1031, 'LabourCostFactor_Swamp', 1, 0, 0, NULL, 0, 0, 0, 'LabourCostFactor_Swamp', 0, -1, 0, NULL, NULL, NULL),
(1032, 'LabourCostFactor_Urban', 1, 0, 0, NULL, 0, 0, 0, 'LabourCostFactor_Urban', 0, -1, 0, NULL, NULL, NULL),
(1033, 'LabourData_Cost', 1, 27000, 12020, NULL, -1, 0, 0, 'LabourData_Cost', 0, -1, 0, NULL, NULL, NULL),
(1035, 'LargeAhtsVesselUnitRate', 1, 22000, 6030, NULL, -1, 0, 0, 'LargeAhtsVesselUnitRate', 0, -1, 0, NULL, NULL, NULL),
(1079, 'LngMarineInfrastructureLngMeteringParameters', NULL, 0, 0, 'tblRtfOnMetering', 0, 0, 0, 'LngMarineInfrastructureLngMeteringParameters', 0, -1, 0, NULL, NULL, NULL),
(1100, 'LookupTableAverageSoilConditionFrameRootPilesWeightColumn', 1, 0, 0, NULL, 0, 0, 0, 'LookupTableAverageSoilConditionFrameRootPilesWeightColumn', 0, -1, 0, NULL, NULL, NULL),
(1101, 'LookupTableFrameTrawlPilesWeightColumn', 1, 0, 0, NULL, 0, 0, 0, 'LookupTableFrameTrawlPilesWeightColumn', 0, -1, 0, NULL, NULL, NULL),
(1102, 'LookupTableGoodSoilConditionFrameRootPilesWeightColumn', 1, 0, 0, NULL, 0, 0, 0, 'LookupTableGoodSoilConditionFrameRootPilesWeightColumn', 0, -1, 0, NULL, NULL, NULL),
(1104, 'LookupTableNumberOfTerminationsColumn', 1, 0, 0, NULL, 0, 0, 0, 'LookupTableNumberOfTerminationsColumn', 0, -1, 0, NULL, NULL, NULL),
(1105, 'LookupTablePoorSoilConditionFrameRootPilesWeightColumn', 1, 0, 0, NULL, 0, 0, 0, 'LookupTablePoorSoilConditionFrameRootPilesWeightColumn', 0, -1, 0, NULL, NULL, NULL),
(1106, 'LookupTableWeightColumn', 1, 0, 0, NULL, 0, 0, 0, 'LookupTableWeightColumn', 0, -1, 0, NULL, NULL, NULL),
(1117, 'ManHrRateDesign', 1, 27000, 12020, NULL, -1, 0, 0, 'ManHrRateDesign', 0, -1, 0, NULL, NULL, NULL),
(1118, 'ManHrRateProjMgmt', 1, 27000, 12020, NULL, -1, 0, 0, 'ManHrRateProjMgmt', 0, -1, 0, NULL, NULL, NULL),
(1121, 'ManifoldLumpSumOfBothCostItemsTotalCostElectroHydraulicCommsBase', 1, 0, 0, NULL, 0, 0, 0, 'ManifoldLumpSumOfBothCostItemsTotalCostElectroHydraulicCommsBase', 0, -1, 0, NULL, NULL, NULL),
(1122, 'ManifoldLumpSumOfBothCostItemsTotalCostElectroHydraulicCommsPerUmbilicalBundle', 1, 0, 0, NULL, 0, 0, 0, 'ManifoldLumpSumOfBothCostItemsTotalCostElectroHydraulicCommsPerUmbilicalBundle', 0, -1, 0, NULL, NULL, NULL),
(1123, 'ManifoldLumpSumOfBothCostItemsTotalCostHydraulicCommsBase', 1, 0, 0, NULL, 0, 0, 0, 'ManifoldLumpSumOfBothCostItemsTotalCostHydraulicCommsBase', 0, -1, 0, NULL, NULL, NULL),
(1124, 'ManifoldLumpSumOfBothCostItemsTotalCostHydraulicCommsPerUmbilicalBundle', 1, 0, 0, NULL, 0, 0, 0, 'ManifoldLumpSumOfBothCostItemsTotalCostHydraulicCommsPerUmbilicalBundle', 0, -1, 0, NULL, NULL, NULL),
(1139, 'MaterialCost_Cs0583g10c', 1, 0, 0, NULL, 0, 0, 0, 'MaterialCost_Cs0583g10c', 0, -1, 0, NULL, NULL, NULL),
(1140, 'MaterialCost_Sc0451', 1, 0, 0, NULL, 0, 0, 0, 'MaterialCost_Sc0451', 0, -1, 0, NULL, NULL, NULL),
(1141, 'MaterialCost_ScUns31803', 1, 0, 0, NULL, 0, 0, 0, 'MaterialCost_ScUns31803', 0, -1, 0, NULL, NULL, NULL),
(1142, 'MaterialCost_ScUns32760', 1, 0, 0, NULL, 0, 0, 0, 'MaterialCost_ScUns32760', 0, -1, 0, NULL, NULL, NULL),
(1143, 'MaterialCost_SsAisi304', 1, 0, 0, NULL, 0, 0, 0, 'MaterialCost_SsAisi304', 0, -1, 0, NULL, NULL, NULL),
(1144, 'MaterialCost_SsAisi316', 1, 0, 0, NULL, 0, 0, 0, 'MaterialCost_SsAisi316', 0, -1, 0, NULL, NULL, NULL),
(1145, 'MaterialFreight', 1, 0, 0, NULL, 0, 0, 0, 'MaterialFreight', 0, -1, 0, NULL, NULL, NULL),
(1146, 'MaterialsCostBerth', 1, 2000, 1000, NULL, -1, 0, 0, 'MaterialsCostBerth', 0, -1, 0, NULL, NULL, NULL),
(1147, 'MaterialsCostBreakwater', 1, 2000, 1000, NULL, -1, 0, 0, 'MaterialsCostBreakwater', 0, -1, 0, NULL, NULL, NULL),
(1148, 'MaterialsCostCivilsBuildings', 1, 7000, 2000, NULL, -1, 0, 0, 'MaterialsCostCivilsBuildings', 0, -1, 0, NULL, NULL, NULL),
(1149, 'MaterialsCostCivilsFoundations', 1, 7000, 2000, NULL, -1, 0, 0, 'MaterialsCostCivilsFoundations', 0, -1, 0, NULL, NULL, NULL),
(1150, 'MaterialsCostCivilsRoads', 1, 7000, 2000, NULL, -1, 0, 0, 'MaterialsCostCivilsRoads', 0, -1, 0, NULL, NULL, NULL),
(1151, 'MaterialsCostCivilsVehicleAccess', 1, 7000, 2000, NULL, -1, 0, 0, 'MaterialsCostCivilsVehicleAccess', 0, -1, 0, NULL, NULL, NULL),
(1152, 'MaterialsCostElectrical', 1, 13000, 4010, NULL, -1, 0, 0, 'MaterialsCostElectrical', 0, -1, 0, NULL, NULL, NULL),
(1153, 'MaterialsCostInstruments', 1, 13000, 4010, NULL, -1, 0, 0, 'MaterialsCostInstruments', 0, -1, 0, NULL, NULL, NULL),
(1154, 'MaterialsCostJetty', 1, 2000, 1000, NULL, -1, 0, 0, 'MaterialsCostJetty', 0, -1, 0, NULL, NULL, NULL),
(1155, 'MaterialsCostOthers', 1, 13000, 4010, NULL, -1, 0, 0, 'MaterialsCostOthers', 0, -1, 0, NULL, NULL, NULL),
(1156, 'MaterialsCostPiping', 1, 13000, 4010, NULL, -1, 0, 0, 'MaterialsCostPiping', 0, -1, 0, NULL, NULL, NULL),
(1157, 'MaterialsCostPipingCryogenic', 1, 13000, 4010, NULL, -1, 0, 0, 'MaterialsCostPipingCryogenic', 0, -1, 0, NULL, NULL, NULL),
(1158, 'MaterialsCostSlipway', 1, 2000, 1000, NULL, -1, 0, 0, 'MaterialsCostSlipway', 0, -1, 0, NULL, NULL, NULL),
(1159, 'MaterialsCostSteelwork', 1, 13000, 4010, NULL, -1, 0, 0, 'MaterialsCostSteelwork', 0, -1, 0, NULL, NULL, NULL),
(1172, 'MediumAhtsUnitRate', 1, 22000, 6030, NULL, -1, 0, 0, 'MediumAhtsUnitRate', 0, -1, 0, NULL, NULL, NULL),
(1173, 'MediumAhtsVesselCostUnitRate', 1, 24000, 6030, NULL, -1, 0, 0, 'MediumAhtsVesselCostUnitRate', 0, -1, 0, NULL, NULL, NULL),
(1192, 'Name_TurbineGeneratorDrive', NULL, 0, 0, 'TurbineGeneratorDrive', 0, 0, 0, 'Name_TurbineGeneratorDrive', 0, -1, 0, NULL, NULL, NULL),
(1193, 'Name_TurbineMechanicalDrive', NULL, 0, 0, 'TurbineMechanicalDrive', 0, 0, 0, 'Name_TurbineMechanicalDrive', 0, -1, 0, NULL, NULL, NULL),
(1196, 'NominalBoreExternalDiameter', 1, 0, 0, NULL, 0, 0, 0, 'NominalBoreExternalDiameter', 0, -1, 0, NULL, NULL, NULL),
(1197, 'NominalBoreInternalDiameter', 1, 0, 0, NULL, 0, 0, 0, 'NominalBoreInternalDiameter', 0, -1, 0, NULL, NULL, NULL),
(1202, 'NumberOfSteamTurbine', 1, 0, 0, NULL, 0, 0, 0, 'NumberOfSteamTurbine', 0, -1, 0, NULL, NULL, NULL),
(1203, 'ONSHRegasVapourisationRegasProcessType', 1, 0, 0, NULL, 0, 0, 0, 'ONSHRegasVapourisationRegasProcessType', 0, -1, 0, NULL, NULL, NULL),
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
(1266, 'OilExport_ElectricDriven_UR', 1, 0, 0, NULL, 0, 0, 0, 'OilExport_ElectricDriven_UR', 0, -1, 0, NULL, NULL, NULL),
(1267, 'OilExport_GasEngine_UR', NULL, 0, 0, 'tblTXGasEngines', 0, 0, 0, 'OilExport_GasEngine_UR', 0, -1, 0, NULL, NULL, NULL),
(1268, 'OilExport_LiquidMeters_Weights', NULL, 0, 0, 'TabTXLiquidMeter', 0, 0, 0, 'OilExport_LiquidMeters_Weights', 0, -1, 0, NULL, NULL, NULL),
(1275, 'OnQsOfCapitalCostOfPumps_9605431', 1, 13000, 4000, NULL, 0, 0, 0, 'OnQsOfCapitalCostOfPumps_9605431', 0, -1, 0, NULL, NULL, NULL),
(1276, 'OnQsOfCostPerKgOfElectricalDriver_9605461', 1, 13000, 4000, NULL, 0, 0, 0, 'OnQsOfCostPerKgOfElectricalDriver_9605461', 0, -1, 0, NULL, NULL, NULL),
(1277, 'OnQsOfWeightOfGasEngines_9605261', NULL, 0, 0, 'tblOnGasEngines', 0, 0, 0, 'OnQsOfWeightOfGasEngines_9605261', 0, -1, 0, NULL, NULL, NULL),
(1278, 'OnQsOperCapitalCostItem_6502221', 1, 0, 0, NULL, 0, 0, 0, 'OnQsOperCapitalCostItem_6502221', 0, -1, 0, NULL, NULL, NULL),
(1279, 'OnQsOperCapitalCostItem_6502231', 1, 0, 0, NULL, 0, 0, 0, 'OnQsOperCapitalCostItem_6502231', 0, -1, 0, NULL, NULL, NULL),
(1280, 'OnQsOperCapitalCostItem_6502241', 1, 0, 0, NULL, 0, 0, 0, 'OnQsOperCapitalCostItem_6502241', 0, -1, 0, NULL, NULL, NULL),
(1293, 'OnshoreBeamPump', 0, 0, 0, NULL, 0, 0, 0, 'OnshoreBeamPump', 0, -1, 0, NULL, NULL, NULL),
(1300, 'OnshoreDownholeElectricPump', 0, 0, 0, NULL, 0, 0, 0, 'OnshoreDownholeElectricPump', 0, -1, 0, NULL, NULL, NULL),
(1301, 'OnshoreDownholeHydraulicPump', 0, 0, 0, NULL, 0, 0, 0, 'OnshoreDownholeHydraulicPump', 0, -1, 0, NULL, NULL, NULL),
(1307, 'OnshoreInsulationWetFoam', NULL, 0, 0, 'OnshoreInsulationWetFoam', 0, 0, 0, 'OnshoreInsulationWetFoam', 0, -1, 0, NULL, NULL, NULL),
(1308, 'OnshoreInsulationWetFoamFifteenMm', 1, 0, 0, NULL, 0, 0, 0, 'OnshoreInsulationWetFoamFifteenMm', 0, -1, 0, NULL, NULL, NULL),
(1309, 'OnshoreInsulationWetFoamFiftyMm', 1, 0, 0, NULL, 0, 0, 0, 'OnshoreInsulationWetFoamFiftyMm', 0, -1, 0, NULL, NULL, NULL),
(1310, 'OnshoreInsulationWetFoamSeventyFiveMm', 1, 0, 0, NULL, 0, 0, 0, 'OnshoreInsulationWetFoamSeventyFiveMm', 0, -1, 0, NULL, NULL, NULL),
(1311, 'OnshoreInsulationWetFoamTwentyFiveMm', 1, 0, 0, NULL, 0, 0, 0, 'OnshoreInsulationWetFoamTwentyFiveMm', 0, -1, 0, NULL, NULL, NULL),
(1312, 'OnshoreLeanGasMolecularWeightForGasCases', 1, 0, 0, NULL, 0, 0, 0, 'OnshoreLeanGasMolecularWeightForGasCases', 0, -1, 0, NULL, NULL, NULL),
(1313, 'OnshoreLeanGasMolecularWeightForOilCases', 1, 0, 0, NULL, 0, 0, 0, 'OnshoreLeanGasMolecularWeightForOilCases', 0, -1, 0, NULL, NULL, NULL),
(1315, 'OnshoreMercuryConcentration', 1, 104000, 72000, NULL, 0, 0, 0, 'OnshoreMercuryConcentration', 0, -1, 0, NULL, NULL, NULL),
(1317, 'OnshoreOnstreamDays', 1, 24000, 6000, NULL, 0, 0, 0, 'OnshoreOnstreamDays', 0, -1, 0, NULL, NULL, NULL),
(1351, 'OtherMaterial', 1, 13000, 4000, NULL, -1, 0, 0, 'OtherMaterial', 0, -1, 0, NULL, NULL, NULL),
(1352, 'OtherMaterialAcidGasCase', 1, 13000, 4000, NULL, -1, 0, 0, 'OtherMaterialAcidGasCase', 0, -1, 0, NULL, NULL, NULL),
(1353, 'OthersFabMhPerTon', 1, 31000, 13020, NULL, 0, 0, 0, 'OthersFabMhPerTon', 0, -1, 0, NULL, NULL, NULL),
(1354, 'OthersFabMhRate', 1, 27000, 12020, NULL, -1, 0, 0, 'OthersFabMhRate', 0, -1, 0, NULL, NULL, NULL),
(1355, 'OtsgPlantWeight', 1, 0, 0, NULL, 0, 0, 0, 'OtsgPlantWeight', 0, -1, 0, NULL, NULL, NULL),
(1356, 'OtsgUnitWeight', 1, 0, 0, NULL, 0, 0, 0, 'OtsgUnitWeight', 0, -1, 0, NULL, NULL, NULL),
(1372, 'PIPELINESIZING_MATERIALPROPERTIES', NULL, 0, 0, 'TabPLMaterialProperties', 0, 0, 0, 'PIPELINESIZING_MATERIALPROPERTIES', 0, -1, 0, NULL, NULL, NULL),
(1373, 'PIPELINING_PROCESSING_COST_LNG_DEETHANISER_tonne', 1, 13000, 4010, NULL, 0, 0, 0, 'PIPELINING_PROCESSING_COST_LNG_DEETHANISER_tonne', 0, -1, 0, NULL, NULL, NULL),
(1374, 'PIPELINING_PROCESSING_COST_LNG_DEMETHANISER_tonne', 1, 13000, 4010, NULL, 0, 0, 0, 'PIPELINING_PROCESSING_COST_LNG_DEMETHANISER_tonne', 0, -1, 0, NULL, NULL, NULL),
(1375, 'PIPELINING_PROCESSING_COST_LNG_STABILISER_tonne', 1, 13000, 4010, NULL, 0, 0, 0, 'PIPELINING_PROCESSING_COST_LNG_STABILISER_tonne', 0, -1, 0, NULL, NULL, NULL),
(1376, 'PLETValveCost', NULL, 0, 0, 'TabPLETValveCost', 0, 0, 0, 'PLETValveCost', 0, -1, 0, NULL, NULL, NULL),
(1384, 'PLOnStationSafety', NULL, 0, 0, 'tblPLOnStationSafety', 0, 0, 0, 'PLOnStationSafety', 0, -1, 0, NULL, NULL, NULL),
(1394, 'PRDepuraterArea', NULL, 0, 0, 'tblPRDepuraterArea', 0, 0, 0, 'PRDepuraterArea', 0, -1, 0, NULL, NULL, NULL),
(1396, 'PRDepuraterPower', NULL, 0, 0, 'tblPRDepuraterPower', 0, 0, 0, 'PRDepuraterPower', 0, -1, 0, NULL, NULL, NULL),
(1397, 'PRDepuraterWeight', NULL, 0, 0, 'tblPRDepuraterWeight', 0, 0, 0, 'PRDepuraterWeight', 0, -1, 0, NULL, NULL, NULL),
(1399, 'PRFlashDrumArea', NULL, 0, 0, 'tblPRFlashDrumArea', 0, 0, 0, 'PRFlashDrumArea', 0, -1, 0, NULL, NULL, NULL),
(1401, 'PRFlashDrumWeight', NULL, 0, 0, 'tblPRFlashDrumWeight', 0, 0, 0, 'PRFlashDrumWeight', 0, -1, 0, NULL, NULL, NULL),
(1402, 'PRTiltedPlateSeparatorArea', NULL, 0, 0, 'tblPRTPSArea', 0, 0, 0, 'PRTiltedPlateSeparatorArea', 0, -1, 0, NULL, NULL, NULL),
(1404, 'PRTiltedPlateSeparatorWeight', NULL, 0, 0, 'tblPRTPSWeight', 0, 0, 0, 'PRTiltedPlateSeparatorWeight', 0, -1, 0, NULL, NULL, NULL),
(1409, 'Percent', 1, 0, 0, NULL, 0, 0, 0, 'Percent', 0, -1, 0, NULL, NULL, NULL),
(1417, 'PhysicalProperties', NULL, 0, 0, 'PhysicalProperties', 0, 0, 0, 'PhysicalProperties', 0, -1, 0, NULL, NULL, NULL),
(1450, 'PipelineElevatedBlastRock', 1, 0, 0, NULL, 0, 0, 0, 'PipelineElevatedBlastRock', 0, -1, 0, NULL, NULL, NULL),
(1451, 'PipelineElevatedImprovedAreasCountryside', 1, 0, 0, NULL, 0, 0, 0, 'PipelineElevatedImprovedAreasCountryside', 0, -1, 0, NULL, NULL, NULL),
(1452, 'PipelineElevatedImprovedAreasUrban', 1, 0, 0, NULL, 0, 0, 0, 'PipelineElevatedImprovedAreasUrban', 0, -1, 0, NULL, NULL, NULL),
(1453, 'PipelineElevatedNormalUseClayNotRockyGeoTechLow', 1, 0, 0, NULL, 0, 0, 0, 'PipelineElevatedNormalUseClayNotRockyGeoTechLow', 0, -1, 0, NULL, NULL, NULL),
(1454, 'PipelineElevatedNormalUseClearRockyAreaGeoTechHigh', 1, 0, 0, NULL, 0, 0, 0, 'PipelineElevatedNormalUseClearRockyAreaGeoTechHigh', 0, -1, 0, NULL, NULL, NULL),
(1455, 'PipelineElevatedNormalUseSandySandstoneUnstableRock', 1, 0, 0, NULL, 0, 0, 0, 'PipelineElevatedNormalUseSandySandstoneUnstableRock', 0, -1, 0, NULL, NULL, NULL),
(1456, 'PipelineElevatedVeryMushySwampyCultivated', 1, 0, 0, NULL, 0, 0, 0, 'PipelineElevatedVeryMushySwampyCultivated', 0, -1, 0, NULL, NULL, NULL),
(1491, 'PipingFabMhPerTon', 1, 31000, 13020, NULL, 0, 0, 0, 'PipingFabMhPerTon', 0, -1, 0, NULL, NULL, NULL),
(1492, 'PipingFabMhRate', 1, 27000, 12020, NULL, -1, 0, 0, 'PipingFabMhRate', 0, -1, 0, NULL, NULL, NULL),
(1493, 'PipingMaterial', 1, 13000, 4000, NULL, -1, 0, 0, 'PipingMaterial', 0, -1, 0, NULL, NULL, NULL),
(1494, 'PipingMaterialAcidGasCase', 1, 13000, 4000, NULL, -1, 0, 0, 'PipingMaterialAcidGasCase', 0, -1, 0, NULL, NULL, NULL),
(1496, 'PlantCostAutoHighIntegration', NULL, 0, 0, 'tblRtfOnLoadControlTypeMin', 0, 0, 0, 'PlantCostAutoHighIntegration', 0, -1, 0, NULL, NULL, NULL),
(1497, 'PlantCostCommsDataLink', 1, 0, 0, NULL, 0, 0, 0, 'PlantCostCommsDataLink', 0, -1, 0, NULL, NULL, NULL),
(1498, 'PlantCostCommsLand', 1, 0, 0, NULL, 0, 0, 0, 'PlantCostCommsLand', 0, -1, 0, NULL, NULL, NULL),
(1499, 'PlantCostCommsSatellite', 1, 0, 0, NULL, 0, 0, 0, 'PlantCostCommsSatellite', 0, -1, 0, NULL, NULL, NULL),
(1500, 'PlantCostManual', NULL, 0, 0, 'tblRtfOnLoadControlTypeMin', 0, 0, 0, 'PlantCostManual', 0, -1, 0, NULL, NULL, NULL),
(1501, 'PlantCostProcessControlHigh', NULL, 0, 0, 'tblRtfOnLoadControlTypeMin', 0, 0, 0, 'PlantCostProcessControlHigh', 0, -1, 0, NULL, NULL, NULL),
(1505, 'PlatformControlsDiverlessOrHosFactor', 1, 0, 0, NULL, 0, 0, 0, 'PlatformControlsDiverlessOrHosFactor', 0, -1, 0, NULL, NULL, NULL),
(1506, 'PlatformControlsElectricBasicUnitRate', 1, 0, 0, NULL, 0, 0, 0, 'PlatformControlsElectricBasicUnitRate', 0, -1, 0, NULL, NULL, NULL),
(1507, 'PlatformControlsGasLiftLineFactor', 1, 0, 0, NULL, 0, 0, 0, 'PlatformControlsGasLiftLineFactor', 0, -1, 0, NULL, NULL, NULL),
(1508, 'PlatformControlsHydraulicBasicUnitRate', 1, 0, 0, NULL, 0, 0, 0, 'PlatformControlsHydraulicBasicUnitRate', 0, -1, 0, NULL, NULL, NULL),
(1509, 'PlatformControlsTestServiceLineFactor', 1, 0, 0, NULL, 0, 0, 0, 'PlatformControlsTestServiceLineFactor', 0, -1, 0, NULL, NULL, NULL),
(1514, 'PmMduPrXBak', 1, 0, 0, NULL, 0, 0, 0, 'PmMduPrXBak', 0, -1, 0, NULL, NULL, NULL),
(1515, 'PmPipSpoolPr', 1, 0, 0, NULL, 0, 0, 0, 'PmPipSpoolPr', 0, -1, 0, NULL, NULL, NULL),
(1516, 'PmStlWrkPr', 1, 0, 0, NULL, 0, 0, 0, 'PmStlWrkPr', 0, -1, 0, NULL, NULL, NULL),
(1518, 'PowerCostDistribution', 1, 13000, 4010, NULL, -1, 0, 0, 'PowerCostDistribution', 0, -1, 0, NULL, NULL, NULL),
(1519, 'PowerCostEmergency', 1, 15000, 7010, NULL, 0, 0, 0, 'PowerCostEmergency', 0, -1, 0, NULL, NULL, NULL),
(1555, 'Power_MechanicalRating', NULL, 0, 0, 'Power_MechanicalRating', 0, 0, 0, 'Power_MechanicalRating', 0, -1, 0, NULL, NULL, NULL),
(1556, 'Power_OffshoreConstructionMass', 1, 0, 0, NULL, 0, 0, 0, 'Power_OffshoreConstructionMass', 0, -1, 0, NULL, NULL, NULL),
(1558, 'Power_OffshoreTransformerElectricPropulsionMass', 1, 0, 0, NULL, 0, 0, 0, 'Power_OffshoreTransformerElectricPropulsionMass', 0, -1, 0, NULL, NULL, NULL),
(1561, 'PrefabricationLabourRatePerManHourElectrical', 1, 27000, 12020, NULL, 0, 0, 0, 'PrefabricationLabourRatePerManHourElectrical', 0, -1, 0, NULL, NULL, NULL),
(1562, 'PrefabricationLabourRatePerManHourEquipment', 1, 27000, 12020, NULL, 0, 0, 0, 'PrefabricationLabourRatePerManHourEquipment', 0, -1, 0, NULL, NULL, NULL),
(1563, 'PrefabricationLabourRatePerManHourInstruments', 1, 27000, 12020, NULL, 0, 0, 0, 'PrefabricationLabourRatePerManHourInstruments', 0, -1, 0, NULL, NULL, NULL),
(1564, 'PrefabricationLabourRatePerManHourOthers', 1, 27000, 12020, NULL, 0, 0, 0, 'PrefabricationLabourRatePerManHourOthers', 0, -1, 0, NULL, NULL, NULL),
(1565, 'PrefabricationLabourRatePerManHourPiping', 1, 27000, 12020, NULL, 0, 0, 0, 'PrefabricationLabourRatePerManHourPiping', 0, -1, 0, NULL, NULL, NULL),
(1566, 'PrefabricationLabourRatePerManHourPipingCryogenic', 1, 27000, 12020, NULL, 0, 0, 0, 'PrefabricationLabourRatePerManHourPipingCryogenic', 0, -1, 0, NULL, NULL, NULL),
(1567, 'PrefabricationLabourRatePerManHourSteel', 1, 27000, 12020, NULL, 0, 0, 0, 'PrefabricationLabourRatePerManHourSteel', 0, -1, 0, NULL, NULL, NULL),
(1568, 'PrefabricationLoadOut', 1, 0, 0, NULL, 0, 0, 0, 'PrefabricationLoadOut', 0, -1, 0, NULL, NULL, NULL),
(1569, 'PrefabricationManHourPerTonneElectrical', 1, 31000, 13020, NULL, 0, 0, 0, 'PrefabricationManHourPerTonneElectrical', 0, -1, 0, NULL, NULL, NULL),
(1570, 'PrefabricationManHourPerTonneEquipment', 1, 31000, 13020, NULL, 0, 0, 0, 'PrefabricationManHourPerTonneEquipment', 0, -1, 0, NULL, NULL, NULL),
(1571, 'PrefabricationManHourPerTonneInstruments', 1, 31000, 13020, NULL, 0, 0, 0, 'PrefabricationManHourPerTonneInstruments', 0, -1, 0, NULL, NULL, NULL),
(1572, 'PrefabricationManHourPerTonneOthers', 1, 31000, 13020, NULL, 0, 0, 0, 'PrefabricationManHourPerTonneOthers', 0, -1, 0, NULL, NULL, NULL),
(1573, 'PrefabricationManHourPerTonnePiping', 1, 31000, 13020, NULL, 0, 0, 0, 'PrefabricationManHourPerTonnePiping', 0, -1, 0, NULL, NULL, NULL),
(1574, 'PrefabricationManHourPerTonneSteel', 1, 31000, 13020, NULL, 0, 0, 0, 'PrefabricationManHourPerTonneSteel', 0, -1, 0, NULL, NULL, NULL),
(1575, 'PrefabricationManhourPerUserTonnePipingCryogenic', 1, 31000, 13020, NULL, 0, 0, 0, 'PrefabricationManhourPerUserTonnePipingCryogenic', 0, -1, 0, NULL, NULL, NULL),
(1576, 'PrimarySteelFabMhPerTon', 1, 31000, 13020, NULL, 0, 0, 0, 'PrimarySteelFabMhPerTon', 0, -1, 0, NULL, NULL, NULL),
(1577, 'PrimarySteelFabMhRate', 1, 27000, 12020, NULL, -1, 0, 0, 'PrimarySteelFabMhRate', 0, -1, 0, NULL, NULL, NULL),
(1578, 'PrimarySteelMaterial', 1, 13000, 4000, NULL, -1, 0, 0, 'PrimarySteelMaterial', 0, -1, 0, NULL, NULL, NULL),
(1579, 'PrimarySteelMaterialAcidGasCase', 1, 13000, 4000, NULL, -1, 0, 0, 'PrimarySteelMaterialAcidGasCase', 0, -1, 0, NULL, NULL, NULL),
(1996, 'ProductionDeck_WHRCost_GreaterEqual8MW', 1, 0, 0, NULL, 0, 0, 0, 'ProductionDeck_WHRCost_GreaterEqual8MW', 0, -1, 0, NULL, NULL, NULL),
(1997, 'ProductionDeck_WHRCost_LessThan8MW', 1, 0, 0, NULL, 0, 0, 0, 'ProductionDeck_WHRCost_LessThan8MW', 0, -1, 0, NULL, NULL, NULL),
(2005, 'ProjectContingency', 1, 0, 0, NULL, 0, 0, 0, 'ProjectContingency', 0, -1, 0, NULL, NULL, NULL),
(2006, 'ProjectManagement', 1, 0, 0, NULL, -1, 0, 0, 'ProjectManagement', 0, -1, 0, NULL, NULL, NULL),
(2007, 'ProjectManagementUnitRate', 1, 27000, 12020, NULL, -1, 0, 0, 'ProjectManagementUnitRate', 0, -1, 0, NULL, NULL, NULL),
(2012, 'PumpCentrifugal2_Area', 1, 0, 0, NULL, 0, 0, 0, 'PumpCentrifugal2_Area', 0, -1, 0, NULL, NULL, NULL),
(2013, 'PumpCentrifugal2_InputPower_kW', 1, 0, 0, NULL, 0, 0, 0, 'PumpCentrifugal2_InputPower_kW', 0, -1, 0, NULL, NULL, NULL),
(2014, 'PumpCentrifugal2_Weight', 1, 0, 0, NULL, 0, 0, 0, 'PumpCentrifugal2_Weight', 0, -1, 0, NULL, NULL, NULL),
(2017, 'PumpUnitRate', 1, 0, 0, NULL, 0, 0, 0, 'PumpUnitRate', 0, -1, 0, NULL, NULL, NULL),
(2024, 'QCapexProjectContingencyRate', 1, 0, 0, NULL, 0, 0, 0, 'QCapexProjectContingencyRate', 0, -1, 0, NULL, NULL, NULL),
(2025, 'QCoolingSeawaterTemperature', 1, 17000, 8010, NULL, 0, 0, 0, 'QCoolingSeawaterTemperature', 0, -1, 0, NULL, NULL, NULL),
(2026, 'QPipe_PipelineAlum', 1, 13000, 4010, NULL, 0, 0, 0, 'QPipe_PipelineAlum', 0, -1, 0, NULL, NULL, NULL),
(2027, 'QPipe_PipelineCopper', 1, 13000, 4010, NULL, 0, 0, 0, 'QPipe_PipelineCopper', 0, -1, 0, NULL, NULL, NULL),
(2028, 'QPipe_PipelineSS', 1, 13000, 4010, NULL, 0, 0, 0, 'QPipe_PipelineSS', 0, -1, 0, NULL, NULL, NULL),
(2029, 'QPipe_PipelineTitanium', 1, 13000, 4010, NULL, 0, 0, 0, 'QPipe_PipelineTitanium', 0, -1, 0, NULL, NULL, NULL),
(2030, 'QPipe_SteelPipeOffshore', 1, 13000, 4010, NULL, 0, 0, 0, 'QPipe_SteelPipeOffshore', 0, -1, 0, NULL, NULL, NULL),
(2031, 'QPipe_SteelPipePROACT', 1, 13000, 4010, NULL, 0, 0, 0, 'QPipe_SteelPipePROACT', 0, -1, 0, NULL, NULL, NULL),
(2054, 'RegDemandInterpTableIndependentVar', NULL, 0, 0, 'TabPRControlCommPowerDemand', 0, 0, 0, 'RegDemandInterpTableIndependentVar', 0, -1, 0, NULL, NULL, NULL),
(2066, 'RemoteControl_Size_te_Item', NULL, 0, 0, 'tblTFMassBLC', 0, 0, 0, 'RemoteControl_Size_te_Item', 0, -1, 0, NULL, NULL, NULL),
(2070, 'RiserSystemCostUnitRateCostVsRisersX', NULL, 0, 0, 'RiserSystemCostUnitRateCostVsRisersX', 0, 0, 0, 'RiserSystemCostUnitRateCostVsRisersX', 0, -1, 0, NULL, NULL, NULL),
(2071, 'RiserSystemCostUnitRateCostVsRisersY', 1, 0, 0, NULL, 0, 0, 0, 'RiserSystemCostUnitRateCostVsRisersY', 0, -1, 0, NULL, NULL, NULL),
(2072, 'RiserSystemCostUnitRateCostVsRisersZ', 1, 0, 0, NULL, 0, 0, 0, 'RiserSystemCostUnitRateCostVsRisersZ', 0, -1, 0, NULL, NULL, NULL),
(2075, 'RockDumpVesselCost', 1, 24000, 6030, NULL, -1, 0, 0, 'RockDumpVesselCost', 0, -1, 0, NULL, NULL, NULL),
(2076, 'RockInstallVslMobDemob', 1, 0, 0, NULL, -1, 0, 0, 'RockInstallVslMobDemob', 0, -1, 0, NULL, NULL, NULL),
(2078, 'RtfOnAirSeparationUnitSize', NULL, 0, 0, 'tblRtfOnAirSeparationUnitSize', 0, 0, 0, 'RtfOnAirSeparationUnitSize', 0, -1, 0, NULL, NULL, NULL),
(2079, 'RtfOnSafety_VarRange', NULL, 0, 0, 'tblRtfOnSafety', 0, 0, 0, 'RtfOnSafety_VarRange', 0, -1, 0, NULL, NULL, NULL),
(2080, 'RtfOnUtilFG_VarRange', NULL, 0, 0, 'tblRtfOnUtilFG', 0, 0, 0, 'RtfOnUtilFG_VarRange', 0, -1, 0, NULL, NULL, NULL),
(2081, 'RtfOnUtilHM_VarLimit', NULL, 0, 0, 'tblRtfOnUtilHM', 0, 0, 0, 'RtfOnUtilHM_VarLimit', 0, -1, 0, NULL, NULL, NULL),
(2115, 'SKIDTYPEP2MWF', NULL, 0, 0, 'tblWIFineFilterWeights', 0, 0, 0, 'SKIDTYPEP2MWF', 0, -1, 0, NULL, NULL, NULL),
(2116, 'SKIDTYPEP2MWVD', NULL, 0, 0, 'tblWIVacuumDeaeratorWeights', 0, 0, 0, 'SKIDTYPEP2MWVD', 0, -1, 0, NULL, NULL, NULL),
(2133, 'ScrapRateOnshoreModuleOnshore', 1, 0, 0, NULL, 0, 0, 0, 'ScrapRateOnshoreModuleOnshore', 0, -1, 0, NULL, NULL, NULL),
(2134, 'ScrapSteelRateWeight', 1, 13000, 4010, NULL, 0, 0, 0, 'ScrapSteelRateWeight', 0, -1, 0, NULL, NULL, NULL),
(2137, 'SecondarySteelFabMhPerTon', 1, 31000, 13020, NULL, 0, 0, 0, 'SecondarySteelFabMhPerTon', 0, -1, 0, NULL, NULL, NULL),
(2138, 'SecondarySteelFabMhRate', 1, 27000, 12020, NULL, -1, 0, 0, 'SecondarySteelFabMhRate', 0, -1, 0, NULL, NULL, NULL),
(2139, 'SecondarySteelMaterial', 1, 13000, 4000, NULL, -1, 0, 0, 'SecondarySteelMaterial', 0, -1, 0, NULL, NULL, NULL),
(2140, 'SecondarySteelMaterialAcidGasCase', 1, 13000, 4000, NULL, -1, 0, 0, 'SecondarySteelMaterialAcidGasCase', 0, -1, 0, NULL, NULL, NULL),
(2156, 'ShoreApproachMaterials', NULL, 0, 0, 'tblMatShoreApproach', 0, 0, 0, 'ShoreApproachMaterials', 0, -1, 0, NULL, NULL, NULL),
(2157, 'ShoreApproachOnshoreConstructionBeach', 1, 0, 0, NULL, 0, 0, 0, 'ShoreApproachOnshoreConstructionBeach', 0, -1, 0, NULL, NULL, NULL),
(2158, 'ShoreApproachOnshoreConstructionCliffSeawall', 1, 0, 0, NULL, 0, 0, 0, 'ShoreApproachOnshoreConstructionCliffSeawall', 0, -1, 0, NULL, NULL, NULL),
(2159, 'ShoreApproachOnshoreConstructionFjord', 1, 0, 0, NULL, 0, 0, 0, 'ShoreApproachOnshoreConstructionFjord', 0, -1, 0, NULL, NULL, NULL),
(2161, 'SkidInstallationFabricationRateData', 1, 31000, 13010, NULL, 0, 0, 0, 'SkidInstallationFabricationRateData', 0, -1, 0, NULL, NULL, NULL),
(2162, 'SkidInstallationLabourRateData', 1, 27000, 12020, NULL, -1, 0, 0, 'SkidInstallationLabourRateData', 0, -1, 0, NULL, NULL, NULL),
(2163, 'Skid_UCL_CoolC_UCooling', NULL, 0, 0, 'tblUtilitiesCoolingMedium', 0, 0, 0, 'Skid_UCL_CoolC_UCooling', 0, -1, 0, NULL, NULL, NULL),
(2164, 'Skid_UFS_FlareS_UFlareR', NULL, 0, 0, 'tblUtilitiesFlareSystem', 0, 0, 0, 'Skid_UFS_FlareS_UFlareR', 0, -1, 0, NULL, NULL, NULL),
(2165, 'Skid_UHM_HeatS_GasH', NULL, 0, 0, 'tblUtilitiesHeatingMedium', 0, 0, 0, 'Skid_UHM_HeatS_GasH', 0, -1, 0, NULL, NULL, NULL),
(2166, 'Skid_UPW_HydC_UdropIn', NULL, 0, 0, 'tblUtilitiesProducedWater', 0, 0, 0, 'Skid_UPW_HydC_UdropIn', 0, -1, 0, NULL, NULL, NULL),
(2167, 'Skid_USL_SeaS_ESeaR', NULL, 0, 0, 'tblUtilitiesSeaWaterLiftSystem', 0, 0, 0, 'Skid_USL_SeaS_ESeaR', 0, -1, 0, NULL, NULL, NULL),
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
(2222, 'SteelConstruction_ManHourFactorsArcticTundra_S', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstruction_ManHourFactorsArcticTundra_S', 0, -1, 0, NULL, NULL, NULL),
(2223, 'SteelConstruction_ManHourFactorsDesert_S', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstruction_ManHourFactorsDesert_S', 0, -1, 0, NULL, NULL, NULL),
(2224, 'SteelConstruction_ManHourFactorsGrassland_S', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstruction_ManHourFactorsGrassland_S', 0, -1, 0, NULL, NULL, NULL),
(2225, 'SteelConstruction_ManHourFactorsJungle_S', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstruction_ManHourFactorsJungle_S', 0, -1, 0, NULL, NULL, NULL),
(2226, 'SteelConstruction_ManHourFactorsMountains_S', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstruction_ManHourFactorsMountains_S', 0, -1, 0, NULL, NULL, NULL),
(2227, 'SteelConstruction_ManHourFactorsSwamp_S', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstruction_ManHourFactorsSwamp_S', 0, -1, 0, NULL, NULL, NULL),
(2228, 'SteelConstruction_ManHourFactorsUrban_S', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstruction_ManHourFactorsUrban_S', 0, -1, 0, NULL, NULL, NULL),
(2229, 'SteelConstruction_ProductivityFactorsArcticTundra', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstruction_ProductivityFactorsArcticTundra', 0, -1, 0, NULL, NULL, NULL),
(2230, 'SteelConstruction_ProductivityFactorsDesert', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstruction_ProductivityFactorsDesert', 0, -1, 0, NULL, NULL, NULL),
(2231, 'SteelConstruction_ProductivityFactorsGrassland', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstruction_ProductivityFactorsGrassland', 0, -1, 0, NULL, NULL, NULL),
(2232, 'SteelConstruction_ProductivityFactorsJungle', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstruction_ProductivityFactorsJungle', 0, -1, 0, NULL, NULL, NULL),
(2233, 'SteelConstruction_ProductivityFactorsMountains', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstruction_ProductivityFactorsMountains', 0, -1, 0, NULL, NULL, NULL),
(2234, 'SteelConstruction_ProductivityFactorsSwamp', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstruction_ProductivityFactorsSwamp', 0, -1, 0, NULL, NULL, NULL),
(2235, 'SteelConstruction_ProductivityFactorsUrban', 1, 0, 0, NULL, 0, 0, 0, 'SteelConstruction_ProductivityFactorsUrban', 0, -1, 0, NULL, NULL, NULL),
(2243, 'SteelOffshoreCost', 1, 13000, 4010, NULL, 0, 0, 0, 'SteelOffshoreCost', 0, -1, 0, NULL, NULL, NULL),
(2244, 'SteelOnshoreCost', 1, 13000, 4010, NULL, 0, 0, 0, 'SteelOnshoreCost', 0, -1, 0, NULL, NULL, NULL),
(2251, 'StructTopsidesCurrencyMultiplier', 1, 0, 0, NULL, 0, 0, 0, 'StructTopsidesCurrencyMultiplier', 0, -1, 0, NULL, NULL, NULL),
(2258, 'SupplyVesselCostUnitRate', 1, 24000, 6030, NULL, -1, 0, 0, 'SupplyVesselCostUnitRate', 0, -1, 0, NULL, NULL, NULL),
(2259, 'SurveyMobDemob', 1, 0, 0, NULL, -1, 0, 0, 'SurveyMobDemob', 0, -1, 0, NULL, NULL, NULL),
(2260, 'SurveyVesselCostUnitRate', 1, 24000, 6030, NULL, -1, 0, 0, 'SurveyVesselCostUnitRate', 0, -1, 0, NULL, NULL, NULL),
(2271, 'TGD_10004601_VesselWeight', 1, 13000, 4010, NULL, 0, 0, 0, 'TGD_10004601_VesselWeight', 0, -1, 0, NULL, NULL, NULL),
(2272, 'TGD_10004701_CoolerWeight', 1, 13000, 4010, NULL, 0, 0, 0, 'TGD_10004701_CoolerWeight', 0, -1, 0, NULL, NULL, NULL),
(2273, 'TGD_10004801_PumpWeight', 1, 13000, 4010, NULL, 0, 0, 0, 'TGD_10004801_PumpWeight', 0, -1, 0, NULL, NULL, NULL),
(2274, 'TGD_10004901_ReactorWeight', 1, 13000, 4010, NULL, 0, 0, 0, 'TGD_10004901_ReactorWeight', 0, -1, 0, NULL, NULL, NULL),
(2275, 'TGD_10005001_TowerWeight', 1, 13000, 4010, NULL, 0, 0, 0, 'TGD_10005001_TowerWeight', 0, -1, 0, NULL, NULL, NULL),
(2277, 'TGD_601011_Power', 1, 0, 0, NULL, 0, 0, 0, 'TGD_601011_Power', 0, -1, 0, NULL, NULL, NULL),
(2278, 'TGD_601012_Weight', 1, 0, 0, NULL, 0, 0, 0, 'TGD_601012_Weight', 0, -1, 0, NULL, NULL, NULL),
(2279, 'TGD_601013_Area', 1, 0, 0, NULL, 0, 0, 0, 'TGD_601013_Area', 0, -1, 0, NULL, NULL, NULL),
(2283, 'TLPFacCost_ProdPlatRegasPlatformOffshore_ServiceandUtilityRack_PlatformProcess_TLPTemplateConstuctedHull_kPEtwo_per_te', 1, 13000, 4010, NULL, 0, 0, 0, 'TLPFacCost_ProdPlatRegasPlatformOffshore_ServiceandUtilityRack_PlatformProcess_TLPTemplateConstuctedHull_kPEtwo_per_te', 0, -1, 0, NULL, NULL, NULL),
(2294, 'TOPTURBINERATES', 1, 0, 0, NULL, 0, 0, 0, 'TOPTURBINERATES', 0, -1, 0, NULL, NULL, NULL),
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
(2425, 'TenderAssistedRigWithDieselEngine_250T_put', 1, 13000, 4010, NULL, -1, 0, 0, 'TenderAssistedRigWithDieselEngine_250T_put', 0, -1, 0, NULL, NULL, NULL),
(2426, 'TenderAssistedRig_250T_put', 1, 13000, 4010, NULL, -1, 0, 0, 'TenderAssistedRig_250T_put', 0, -1, 0, NULL, NULL, NULL),
(2427, 'TerminalFacCost_LiquefactionPlantExportTerminal_kPERone_per_te', 1, 13000, 4010, NULL, 0, 0, 0, 'TerminalFacCost_LiquefactionPlantExportTerminal_kPERone_per_te', 0, -1, 0, NULL, NULL, NULL),
(2428, 'Terminal_ChemicalStorageAndInjection', 1, 13000, 4010, NULL, -1, 0, 0, 'Terminal_ChemicalStorageAndInjection', 0, -1, 0, NULL, NULL, NULL),
(2429, 'Terminal_ClosedDrains', 1, 13000, 4010, NULL, -1, 0, 0, 'Terminal_ClosedDrains', 0, -1, 0, NULL, NULL, NULL),
(2430, 'Terminal_DieselStorage', 1, 13000, 4010, NULL, -1, 0, 0, 'Terminal_DieselStorage', 0, -1, 0, NULL, NULL, NULL),
(2431, 'Terminal_Firefighting', 1, 13000, 4010, NULL, -1, 0, 0, 'Terminal_Firefighting', 0, -1, 0, NULL, NULL, NULL),
(2432, 'Terminal_FuelGas', 1, 13000, 4010, NULL, -1, 0, 0, 'Terminal_FuelGas', 0, -1, 0, NULL, NULL, NULL),
(2433, 'Terminal_InertGas', 1, 13000, 4010, NULL, -1, 0, 0, 'Terminal_InertGas', 0, -1, 0, NULL, NULL, NULL),
(2434, 'Terminal_InstrumentAndPlantAir', 1, 13000, 4010, NULL, -1, 0, 0, 'Terminal_InstrumentAndPlantAir', 0, -1, 0, NULL, NULL, NULL),
(2435, 'Terminal_OpenDrains', 1, 13000, 4010, NULL, -1, 0, 0, 'Terminal_OpenDrains', 0, -1, 0, NULL, NULL, NULL),
(2436, 'Terminal_Other', 1, 13000, 4010, NULL, -1, 0, 0, 'Terminal_Other', 0, -1, 0, NULL, NULL, NULL),
(2437, 'Terminal_PlantSteam', 1, 13000, 4010, NULL, -1, 0, 0, 'Terminal_PlantSteam', 0, -1, 0, NULL, NULL, NULL),
(2438, 'Terminal_PlantWater', 1, 13000, 4010, NULL, -1, 0, 0, 'Terminal_PlantWater', 0, -1, 0, NULL, NULL, NULL),
(2439, 'Terminal_ReliefFlares', 1, 13000, 4010, NULL, -1, 0, 0, 'Terminal_ReliefFlares', 0, -1, 0, NULL, NULL, NULL),
(2440, 'TestingAndCommissioningEquipmentCost', 1, 24000, 6030, NULL, -1, 0, 0, 'TestingAndCommissioningEquipmentCost', 0, -1, 0, NULL, NULL, NULL),
(2441, 'TestingCommissioningEquipment', 1, 0, 0, NULL, -1, 0, 0, 'TestingCommissioningEquipment', 0, -1, 0, NULL, NULL, NULL),
(2443, 'TimeFactorArctic', 1, 0, 0, NULL, 0, 0, 0, 'TimeFactorArctic', 0, -1, 0, NULL, NULL, NULL),
(2444, 'TimeFactorInPolarIce', 1, 0, 0, NULL, 0, 0, 0, 'TimeFactorInPolarIce', 0, -1, 0, NULL, NULL, NULL),
(2445, 'TimeFactorMangrove', 1, 0, 0, NULL, 0, 0, 0, 'TimeFactorMangrove', 0, -1, 0, NULL, NULL, NULL),
(2446, 'TimeFactorMarine', 1, 0, 0, NULL, 0, 0, 0, 'TimeFactorMarine', 0, -1, 0, NULL, NULL, NULL),
(2447, 'TimeFactorOnshore', 1, 0, 0, NULL, 0, 0, 0, 'TimeFactorOnshore', 0, -1, 0, NULL, NULL, NULL),
(2448, 'TimeFactorRugged', 1, 0, 0, NULL, 0, 0, 0, 'TimeFactorRugged', 0, -1, 0, NULL, NULL, NULL),
(2449, 'TimeFactorTransition', 1, 0, 0, NULL, 0, 0, 0, 'TimeFactorTransition', 0, -1, 0, NULL, NULL, NULL),
(2450, 'Tons_TotalMaterialScrapRate', 1, 13000, 4010, NULL, 0, 0, 0, 'Tons_TotalMaterialScrapRate', 0, -1, 0, NULL, NULL, NULL),
(2451, 'TopCost_Factor_UAvFuel', 1, 13000, 4010, NULL, -1, 0, 0, 'TopCost_Factor_UAvFuel', 0, -1, 0, NULL, NULL, NULL),
(2452, 'TopCost_Factor_UCheI', 1, 13000, 4010, NULL, -1, 0, 0, 'TopCost_Factor_UCheI', 0, -1, 0, NULL, NULL, NULL),
(2453, 'TopCost_Factor_UCloseD', 1, 13000, 4010, NULL, -1, 0, 0, 'TopCost_Factor_UCloseD', 0, -1, 0, NULL, NULL, NULL),
(2454, 'TopCost_Factor_UCoolingMedium', 1, 13000, 4010, NULL, -1, 0, 0, 'TopCost_Factor_UCoolingMedium', 0, -1, 0, NULL, NULL, NULL),
(2455, 'TopCost_Factor_UDieselS', 1, 13000, 4010, NULL, -1, 0, 0, 'TopCost_Factor_UDieselS', 0, -1, 0, NULL, NULL, NULL),
(2456, 'TopCost_Factor_UFirefi', 1, 13000, 4010, NULL, -1, 0, 0, 'TopCost_Factor_UFirefi', 0, -1, 0, NULL, NULL, NULL),
(2457, 'TopCost_Factor_UFuelGas', 1, 13000, 4010, NULL, -1, 0, 0, 'TopCost_Factor_UFuelGas', 0, -1, 0, NULL, NULL, NULL),
(2458, 'TopCost_Factor_UHeatingMedium', 1, 13000, 4010, NULL, -1, 0, 0, 'TopCost_Factor_UHeatingMedium', 0, -1, 0, NULL, NULL, NULL),
(2459, 'TopCost_Factor_UHvac', 1, 13000, 4010, NULL, -1, 0, 0, 'TopCost_Factor_UHvac', 0, -1, 0, NULL, NULL, NULL),
(2460, 'TopCost_Factor_UInertGas', 1, 13000, 4010, NULL, -1, 0, 0, 'TopCost_Factor_UInertGas', 0, -1, 0, NULL, NULL, NULL),
(2461, 'TopCost_Factor_UInstruP', 1, 13000, 4010, NULL, -1, 0, 0, 'TopCost_Factor_UInstruP', 0, -1, 0, NULL, NULL, NULL),
(2462, 'TopCost_Factor_ULifeB', 1, 13000, 4010, NULL, -1, 0, 0, 'TopCost_Factor_ULifeB', 0, -1, 0, NULL, NULL, NULL),
(2463, 'TopCost_Factor_UMechH', 1, 13000, 4010, NULL, -1, 0, 0, 'TopCost_Factor_UMechH', 0, -1, 0, NULL, NULL, NULL),
(2464, 'TopCost_Factor_UOpenD', 1, 13000, 4010, NULL, -1, 0, 0, 'TopCost_Factor_UOpenD', 0, -1, 0, NULL, NULL, NULL),
(2465, 'TopCost_Factor_UOthU', 1, 13000, 4010, NULL, -1, 0, 0, 'TopCost_Factor_UOthU', 0, -1, 0, NULL, NULL, NULL),
(2466, 'TopCost_Factor_UPotabW', 1, 13000, 4010, NULL, -1, 0, 0, 'TopCost_Factor_UPotabW', 0, -1, 0, NULL, NULL, NULL),
(2467, 'TopCost_Factor_UProducedWater', 1, 13000, 4010, NULL, -1, 0, 0, 'TopCost_Factor_UProducedWater', 0, -1, 0, NULL, NULL, NULL),
(2468, 'TopCost_Factor_USeawaterLift', 1, 13000, 4010, NULL, -1, 0, 0, 'TopCost_Factor_USeawaterLift', 0, -1, 0, NULL, NULL, NULL),
(2469, 'TopCost_Factor_USevT', 1, 13000, 4010, NULL, -1, 0, 0, 'TopCost_Factor_USevT', 0, -1, 0, NULL, NULL, NULL),
(2470, 'TransportationCost_ConstantPerMass', 1, 13000, 4010, NULL, 0, 0, 0, 'TransportationCost_ConstantPerMass', 0, -1, 0, NULL, NULL, NULL),
(2472, 'TurbineGeneratorDriveFaultTolerant', NULL, 0, 0, 'FaultTolerantTurbine', 0, 0, 0, 'TurbineGeneratorDriveFaultTolerant', 0, -1, 0, NULL, NULL, NULL),
(2473, 'TurbineMechanicalDriveFaultTolerant', NULL, 0, 0, 'FaultTolerantTurbineMechanicalDrive', 0, 0, 0, 'TurbineMechanicalDriveFaultTolerant', 0, -1, 0, NULL, NULL, NULL),
(2474, 'UnitRate_Contingency', 1, 13000, 4010, NULL, 0, 0, 0, 'UnitRate_Contingency', 0, -1, 0, NULL, NULL, NULL),
(2475, 'UnitRate_ContractorMargin', 1, 13000, 4010, NULL, 0, 0, 0, 'UnitRate_ContractorMargin', 0, -1, 0, NULL, NULL, NULL),
(2476, 'UnitRate_Engineering', 1, 13000, 4010, NULL, 0, 0, 0, 'UnitRate_Engineering', 0, -1, 0, NULL, NULL, NULL),
(2477, 'UnitRate_Labour', 1, 13000, 4010, NULL, 0, 0, 0, 'UnitRate_Labour', 0, -1, 0, NULL, NULL, NULL),
(2478, 'UnitRate_Materials', 1, 13000, 4010, NULL, 0, 0, 0, 'UnitRate_Materials', 0, -1, 0, NULL, NULL, NULL),
(2493, 'VapourisationExportLNGFootprintConversionRatio', 1, 95000, 63010, NULL, 0, 0, 0, 'VapourisationExportLNGFootprintConversionRatio', 0, -1, 0, NULL, NULL, NULL),
(2510, 'WasteHeatRecovery_Onshore_HeatRecCost_GE8MW', 1, 0, 0, NULL, 0, 0, 0, 'WasteHeatRecovery_Onshore_HeatRecCost_GE8MW', 0, -1, 0, NULL, NULL, NULL),
(2511, 'WasteHeatRecovery_Onshore_HeatRecCost_LT8MW', 1, 0, 0, NULL, 0, 0, 0, 'WasteHeatRecovery_Onshore_HeatRecCost_LT8MW', 0, -1, 0, NULL, NULL, NULL),
(2515, 'WellHeadHUCRateNotOffshore', 1, 27000, 12020, NULL, 0, 0, 0, 'WellHeadHUCRateNotOffshore', 0, -1, 0, NULL, NULL, NULL),
(2516, 'WellHeadHUCRateOffshore', 1, 27000, 12020, NULL, 0, 0, 0, 'WellHeadHUCRateOffshore', 0, -1, 0, NULL, NULL, NULL),
(2529, 'WorkoverRigWithDieselEngine_250T_put', 1, 13000, 4010, NULL, -1, 0, 0, 'WorkoverRigWithDieselEngine_250T_put', 0, -1, 0, NULL, NULL, NULL),
(2530, 'WorkoverRig_250T_put', 1, 13000, 4010, NULL, -1, 0, 0, 'WorkoverRig_250T_put', 0, -1, 0, NULL, NULL, NULL),
(2531, '_COST_REGIONAL_HEAT_EXCHANGER', 1, 13000, 4010, NULL, 0, 0, 0, '_COST_REGIONAL_HEAT_EXCHANGER', 0, -1, 0, NULL, NULL, NULL),
(2532, '_COST_REGIONAL_HORIZONTAL_VESSEL', 1, 13000, 4010, NULL, 0, 0, 0, '_COST_REGIONAL_HORIZONTAL_VESSEL', 0, -1, 0, NULL, NULL, NULL),
(2533, '_COST_REGIONAL_PUMP', 1, 13000, 4010, NULL, 0, 0, 0, '_COST_REGIONAL_PUMP', 0, -1, 0, NULL, NULL, NULL),
(2534, '_COST_REGIONAL_REBOILER', 1, 13000, 4010, NULL, 0, 0, 0, '_COST_REGIONAL_REBOILER', 0, -1, 0, NULL, NULL, NULL),
(2535, '_COST_REGIONAL_TOWER_VESSEL', 1, 13000, 4010, NULL, 0, 0, 0, '_COST_REGIONAL_TOWER_VESSEL', 0, -1, 0, NULL, NULL, NULL),
(2536, '_Cost_Shell_Steel_Cost_Factor', 1, 0, 0, NULL, 0, 0, 0, '_Cost_Shell_Steel_Cost_Factor', 0, -1, 0, NULL, NULL, NULL),
(2537, '_Cost_Supply_Fabrication_Steel_Material_Weight', 1, 13000, 4010, NULL, -1, 0, 0, '_Cost_Supply_Fabrication_Steel_Material_Weight', 0, -1, 0, NULL, NULL, NULL),
(2540, '_ELLETT_PUMPS_REFLUX_AREAM2', 1, 0, 0, NULL, 0, 0, 0, '_ELLETT_PUMPS_REFLUX_AREAM2', 0, -1, 0, NULL, NULL, NULL),
(2541, '_ELLETT_PUMPS_REFLUX_POWERKW', 1, 0, 0, NULL, 0, 0, 0, '_ELLETT_PUMPS_REFLUX_POWERKW', 0, -1, 0, NULL, NULL, NULL),
(2542, '_ELLETT_PUMPS_REFLUX_WEIGHTTE', 1, 0, 0, NULL, 0, 0, 0, '_ELLETT_PUMPS_REFLUX_WEIGHTTE', 0, -1, 0, NULL, NULL, NULL),
(2609, 'tblRtfOnMassBLC', NULL, 0, 0, 'tblRtfOnMassBLC', 0, 0, 0, 'tblRtfOnMassBLC', 0, -1, 0, NULL, NULL, NULL),
(2610, 'tblRtfOnMassCCS', NULL, 0, 0, 'tblRtfOnMassCCS', 0, 0, 0, 'tblRtfOnMassCCS', 0, -1, 0, NULL, NULL, NULL),
(2611, 'tblRtfOnMassDCS', NULL, 0, 0, 'tblRtfOnMassDCS', 0, 0, 0, 'tblRtfOnMassDCS', 0, -1, 0, NULL, NULL, NULL),
(2621, 'tblUtilities_to_TabProjSite_when_CoolingMedium', NULL, 0, 0, 'tblUtilitiesCoolingMedium', 0, 0, 0, 'tblUtilities_to_TabProjSite_when_CoolingMedium', 0, -1, 0, NULL, NULL, NULL),
(2622, 'tblUtilities_to_TabProjeSite_when_HeatingMedium', NULL, 0, 0, 'tblUtilitiesHeatingMedium', 0, 0, 0, 'tblUtilities_to_TabProjeSite_when_HeatingMedium', 0, -1, 0, NULL, NULL, NULL),
(2623, 'tblWI_FineFilterWeights', NULL, 0, 0, 'tblWIFineFilterWeights', 0, 0, 0, 'tblWI_FineFilterWeights', 0, -1, 0, NULL, NULL, NULL),
(2624, 'tblWI_VacuumDeaeratorWeights', NULL, 0, 0, 'tblWIVacuumDeaeratorWeights', 0, 0, 0, 'tblWI_VacuumDeaeratorWeights', 0, -1, 0, NULL, NULL, NULL),
(2633, 'CostDatabaseLookupTableHipps', NULL, 0, 0, 'CostDatabaseLookupTableHipps', 0, 0, 0, 'CostDatabaseLookupTableHipps', 0, -1, 0, NULL, NULL, NULL),
(2634, 'CostDatabaseLookupTableHippsPressureColumn', 1, 0, 0, NULL, 0, 0, 0, 'CostDatabaseLookupTableHippsPressureColumn', 0, -1, 0, NULL, NULL, NULL),
(2635, 'CostDatabaseLookupTableHippsUnitRateColumn', 1, 0, 0, NULL, 0, 0, 0, 'CostDatabaseLookupTableHippsUnitRateColumn', 0, -1, 0, NULL, NULL, NULL),
(2638, 'InfrastructureConstructionCampSinglePhase', 0, 0, 0, NULL, 0, 0, 0, 'InfrastructureConstructionCampSinglePhase', 0, -1, 0, NULL, NULL, NULL),
(2639, 'InfrastructureConstructionCampDuration', NULL, 0, 0, 'tblIFConstructionCampSize', 0, 0, 0, 'InfrastructureConstructionCampDuration', 0, -1, 0, NULL, NULL, NULL),
(2640, 'HousingSelected', 0, 0, 0, NULL, 0, 0, 0, 'HousingSelected', 0, -1, 0, NULL, NULL, NULL),
(2642, 'DrillingRigDepthLimit', 1, 0, 0, NULL, 0, 0, 0, 'DrillingRigDepthLimit', 0, -1, 0, NULL, NULL, NULL),
(2646, 'DrillingOnshoreUnitRatePerItem', 1, 0, 0, NULL, -1, 0, 0, 'DrillingOnshoreUnitRatePerItem', 0, -1, 0, NULL, NULL, NULL),
(2647, 'DrillingOnshoreUnitRatePerLength', 1, 0, 0, NULL, -1, 0, 0, 'DrillingOnshoreUnitRatePerLength', 0, -1, 0, NULL, NULL, NULL),
(2648, 'DrillingOnshoreUnitRatePerDay', 1, 0, 0, NULL, -1, 0, 0, 'DrillingOnshoreUnitRatePerDay', 0, -1, 0, NULL, NULL, NULL),
(2649, 'WellpadGroupFlowlineUnitRate', 1, 0, 0, NULL, -1, 0, 0, 'WellpadGroupFlowlineUnitRate', 0, -1, 0, NULL, NULL, NULL),
(2655, 'DrillingOffshoreUnitRatePerItem', 1, 0, 0, NULL, -1, 0, 0, 'DrillingOffshoreUnitRatePerItem', 0, -1, 0, NULL, NULL, NULL),
(2656, 'DrillingOffshoreUnitRatePerDay', 1, 0, 0, NULL, -1, 0, 0, 'DrillingOffshoreUnitRatePerDay', 0, -1, 0, NULL, NULL, NULL),
(2657, 'PipelineOnshoreLayingUnitRate', 1, 0, 0, NULL, -1, 0, 0, 'PipelineOnshoreLayingUnitRate', 0, -1, 0, NULL, NULL, NULL),
(5041, 'DataItem5041', 1, 19000, 10020, NULL, 0, 0, 0, 'DataItem5041', 0, -1, 0, NULL, NULL, NULL),
(5051, 'DataItem5051', NULL, 0, 0, 'DataItem5051', 0, 0, 0, 'DataItem5051', 0, -1, 0, NULL, NULL, NULL),
(9695, 'DataItem9695', 1, 13000, 4010, NULL, 0, 0, 0, 'DataItem9695', 0, -1, 0, NULL, NULL, NULL),
(12001, 'DataItem12001', 1, 0, 0, NULL, 0, 0, 0, 'DataItem12001', 0, -1, 0, NULL, NULL, NULL),
(12101, 'DataItem12101', 1, 0, 0, NULL, 0, 0, 0, 'DataItem12101', 0, -1, 0, NULL, NULL, NULL),
(12201, 'DataItem12201', 1, 0, 0, NULL, 0, 0, 0, 'DataItem12201', 0, -1, 0, NULL, NULL, NULL),
(12301, 'DataItem12301', 1, 0, 0, NULL, 0, 0, 0, 'DataItem12301', 0, -1, 0, NULL, NULL, NULL),
(12401, 'DataItem12401', 1, 0, 0, NULL, 0, 0, 0, 'DataItem12401', 0, -1, 0, NULL, NULL, NULL),
(12501, 'DataItem12501', 1, 0, 0, NULL, 0, 0, 0, 'DataItem12501', 0, -1, 0, NULL, NULL, NULL),
(12601, 'DataItem12601', 1, 0, 0, NULL, 0, 0, 0, 'DataItem12601', 0, -1, 0, NULL, NULL, NULL),
(12701, 'DataItem12701', 1, 0, 0, NULL, 0, 0, 0, 'DataItem12701', 0, -1, 0, NULL, NULL, NULL),
(12801, 'DataItem12801', 1, 0, 0, NULL, 0, 0, 0, 'DataItem12801', 0, -1, 0, NULL, NULL, NULL),
(12901, 'DataItem12901', 1, 0, 0, NULL, 0, 0, 0, 'DataItem12901', 0, -1, 0, NULL, NULL, NULL),
(13001, 'DataItem13001', 1, 0, 0, NULL, 0, 0, 0, 'DataItem13001', 0, -1, 0, NULL, NULL, NULL),
(13101, 'DataItem13101', 1, 0, 0, NULL, 0, 0, 0, 'DataItem13101', 0, -1, 0, NULL, NULL, NULL),
(13201, 'DataItem13201', 1, 0, 0, NULL, 0, 0, 0, 'DataItem13201', 0, -1, 0, NULL, NULL, NULL),
(13301, 'DataItem13301', 1, 0, 0, NULL, 0, 0, 0, 'DataItem13301', 0, -1, 0, NULL, NULL, NULL),
(13401, 'DataItem13401', 1, 0, 0, NULL, 0, 0, 0, 'DataItem13401', 0, -1, 0, NULL, NULL, NULL),
(13501, 'DataItem13501', 1, 0, 0, NULL, 0, 0, 0, 'DataItem13501', 0, -1, 0, NULL, NULL, NULL),
(13601, 'DataItem13601', 1, 0, 0, NULL, 0, 0, 0, 'DataItem13601', 0, -1, 0, NULL, NULL, NULL),
(13701, 'DataItem13701', 1, 0, 0, NULL, 0, 0, 0, 'DataItem13701', 0, -1, 0, NULL, NULL, NULL),
(13801, 'DataItem13801', 1, 0, 0, NULL, 0, 0, 0, 'DataItem13801', 0, -1, 0, NULL, NULL, NULL),
(13901, 'DataItem13901', 1, 0, 0, NULL, 0, 0, 0, 'DataItem13901', 0, -1, 0, NULL, NULL, NULL),
(14001, 'DataItem14001', 1, 0, 0, NULL, 0, 0, 0, 'DataItem14001', 0, -1, 0, NULL, NULL, NULL),
(14101, 'DataItem14101', 1, 0, 0, NULL, 0, 0, 0, 'DataItem14101', 0, -1, 0, NULL, NULL, NULL),
(14201, 'DataItem14201', 1, 0, 0, NULL, 0, 0, 0, 'DataItem14201', 0, -1, 0, NULL, NULL, NULL),
(14301, 'DataItem14301', 1, 0, 0, NULL, 0, 0, 0, 'DataItem14301', 0, -1, 0, NULL, NULL, NULL),
(14401, 'DataItem14401', 1, 0, 0, NULL, 0, 0, 0, 'DataItem14401', 0, -1, 0, NULL, NULL, NULL),
(14501, 'DataItem14501', 1, 0, 0, NULL, 0, 0, 0, 'DataItem14501', 0, -1, 0, NULL, NULL, NULL),
(14601, 'DataItem14601', 1, 0, 0, NULL, 0, 0, 0, 'DataItem14601', 0, -1, 0, NULL, NULL, NULL),
(14701, 'DataItem14701', 1, 0, 0, NULL, 0, 0, 0, 'DataItem14701', 0, -1, 0, NULL, NULL, NULL),
(14801, 'DataItem14801', 1, 0, 0, NULL, 0, 0, 0, 'DataItem14801', 0, -1, 0, NULL, NULL, NULL),
(14901, 'DataItem14901', 1, 0, 0, NULL, 0, 0, 0, 'DataItem14901', 0, -1, 0, NULL, NULL, NULL),
(15001, 'DataItem15001', 1, 0, 0, NULL, 0, 0, 0, 'DataItem15001', 0, -1, 0, NULL, NULL, NULL),
(15101, 'DataItem15101', 1, 0, 0, NULL, 0, 0, 0, 'DataItem15101', 0, -1, 0, NULL, NULL, NULL),
(15201, 'DataItem15201', 1, 0, 0, NULL, 0, 0, 0, 'DataItem15201', 0, -1, 0, NULL, NULL, NULL),
(15301, 'DataItem15301', 1, 0, 0, NULL, 0, 0, 0, 'DataItem15301', 0, -1, 0, NULL, NULL, NULL),
(15401, 'DataItem15401', 1, 0, 0, NULL, 0, 0, 0, 'DataItem15401', 0, -1, 0, NULL, NULL, NULL),
(15501, 'DataItem15501', 1, 1000, 1000, NULL, 0, 0, 0, 'DataItem15501', 0, -1, 0, NULL, NULL, NULL),
(15601, 'DataItem15601', 1, 0, 0, NULL, 0, 0, 0, 'DataItem15601', 0, -1, 0, NULL, NULL, NULL),
(15701, 'DataItem15701', 1, 0, 0, NULL, 0, 0, 0, 'DataItem15701', 0, -1, 0, NULL, NULL, NULL),
(15801, 'DataItem15801', 1, 0, 0, NULL, 0, 0, 0, 'DataItem15801', 0, -1, 0, NULL, NULL, NULL),
(15901, 'DataItem15901', 1, 0, 0, NULL, 0, 0, 0, 'DataItem15901', 0, -1, 0, NULL, NULL, NULL),
(16001, 'DataItem16001', 1, 0, 0, NULL, 0, 0, 0, 'DataItem16001', 0, -1, 0, NULL, NULL, NULL),
(16101, 'DataItem16101', 1, 0, 0, NULL, 0, 0, 0, 'DataItem16101', 0, -1, 0, NULL, NULL, NULL),
(16201, 'DataItem16201', 1, 0, 0, NULL, 0, 0, 0, 'DataItem16201', 0, -1, 0, NULL, NULL, NULL),
(16301, 'DataItem16301', 1, 0, 0, NULL, 0, 0, 0, 'DataItem16301', 0, -1, 0, NULL, NULL, NULL),
(16401, 'DataItem16401', 1, 0, 0, NULL, 0, 0, 0, 'DataItem16401', 0, -1, 0, NULL, NULL, NULL),
(16501, 'DataItem16501', 1, 0, 0, NULL, 0, 0, 0, 'DataItem16501', 0, -1, 0, NULL, NULL, NULL),
(16601, 'DataItem16601', 1, 0, 0, NULL, 0, 0, 0, 'DataItem16601', 0, -1, 0, NULL, NULL, NULL),
(16701, 'DataItem16701', 1, 0, 0, NULL, 0, 0, 0, 'DataItem16701', 0, -1, 0, NULL, NULL, NULL),
(16801, 'DataItem16801', 1, 0, 0, NULL, 0, 0, 0, 'DataItem16801', 0, -1, 0, NULL, NULL, NULL),
(16901, 'DataItem16901', 1, 0, 0, NULL, 0, 0, 0, 'DataItem16901', 0, -1, 0, NULL, NULL, NULL),
(17001, 'DataItem17001', 1, 0, 0, NULL, 0, 0, 0, 'DataItem17001', 0, -1, 0, NULL, NULL, NULL),
(17101, 'DataItem17101', 1, 0, 0, NULL, 0, 0, 0, 'DataItem17101', 0, -1, 0, NULL, NULL, NULL),
(17201, 'DataItem17201', 1, 0, 0, NULL, 0, 0, 0, 'DataItem17201', 0, -1, 0, NULL, NULL, NULL),
(17301, 'DataItem17301', 1, 0, 0, NULL, 0, 0, 0, 'DataItem17301', 0, -1, 0, NULL, NULL, NULL),
(17401, 'DataItem17401', 1, 0, 0, NULL, 0, 0, 0, 'DataItem17401', 0, -1, 0, NULL, NULL, NULL),
(100546, 'TabOSOnshore.Capital_Equipment_Report.E_Multiphase_Meter_selected', NULL, 0, 0, 'Capital_Equipment_Report', 0, 0, 0, 'TabOSOnshore.Capital_Equipment_Report.E_Multiphase_Meter_selected', 0, -1, 0, NULL, NULL, NULL),
(100547, 'TabOSOnshore.Capital_Equipment_Report.E_Multi_phase_meter_is_selected', 1, 0, 0, NULL, 0, 0, 0, 'TabOSOnshore.Capital_Equipment_Report.E_Multi_phase_meter_is_selected', 0, -1, 0, NULL, NULL, NULL),
(100560, 'tblTXMicroturbines.Equipment_Description', NULL, 0, 0, 'tblTXMicroturbines', 0, 0, 0, 'tblTXMicroturbines.Equipment_Description', 0, -1, 0, NULL, NULL, NULL),
(100746, 'tblWE.Base_Level_Control_Systems', NULL, 0, 0, 'tblWEBLC', 0, 0, 0, 'tblWE.Base_Level_Control_Systems', 0, -1, 0, NULL, NULL, NULL),
(100747, 'tblWE.Central_Control_System', NULL, 0, 0, 'tblWEBLC', 0, 0, 0, 'tblWE.Central_Control_System', 0, -1, 0, NULL, NULL, NULL),
(100748, 'tblWE.Distributed_Control_Systems', NULL, 0, 0, 'tblWEBLC', 0, 0, 0, 'tblWE.Distributed_Control_Systems', 0, -1, 0, NULL, NULL, NULL),
(100752, 'tblTXGasEngines.Equipment_Description', NULL, 0, 0, 'tblTXGasEngines', 0, 0, 0, 'tblTXGasEngines.Equipment_Description', 0, -1, 0, NULL, NULL, NULL),
(100798, 'TabGEGlobal.Oil_Manifold_Sizing.E_Flowrate', NULL, 0, 0, 'TabWEManifoldLiquidWeight', 0, 0, 0, 'TabGEGlobal.Oil_Manifold_Sizing.E_Flowrate', 0, -1, 0, NULL, NULL, NULL),
(100799, 'TabGEGlobal.Gas_Manifold_Sizing.E_Flowrate', NULL, 0, 0, 'TabWEManifoldGasWeight', 0, 0, 0, 'TabGEGlobal.Gas_Manifold_Sizing.E_Flowrate', 0, -1, 0, NULL, NULL, NULL),
(100802, 'TabGEGlobal.Wellpad_Power_Distribution.E_Power_requirements', NULL, 0, 0, 'TabWEPowerDistribution', 0, 0, 0, 'TabGEGlobal.Wellpad_Power_Distribution.E_Power_requirements', 0, -1, 0, NULL, NULL, NULL),
(100826, 'tblPL_Global.VehicularPercentOfFoundation', 1, 0, 0, NULL, 0, 0, 0, 'tblPL_Global.VehicularPercentOfFoundation', 0, -1, 0, NULL, NULL, NULL),
(100827, 'tblPL_Global.VehicularFixedAreaM2', 1, 6000, 2000, NULL, 0, 0, 0, 'tblPL_Global.VehicularFixedAreaM2', 0, -1, 0, NULL, NULL, NULL),
(100828, 'tblPL_Global.BuildingsPercentOfFoundation', 1, 0, 0, NULL, 0, 0, 0, 'tblPL_Global.BuildingsPercentOfFoundation', 0, -1, 0, NULL, NULL, NULL),
(100829, 'tblPL_Global.BuildingsFixedAreaM2', 1, 6000, 2000, NULL, 0, 0, 0, 'tblPL_Global.BuildingsFixedAreaM2', 0, -1, 0, NULL, NULL, NULL),
(100830, 'tblPL_Global.PlotPercentOfFoundation', 1, 0, 0, NULL, 0, 0, 0, 'tblPL_Global.PlotPercentOfFoundation', 0, -1, 0, NULL, NULL, NULL),
(100831, 'tblPL_Global.PlotFixedAreaM2', 1, 6000, 2000, NULL, 0, 0, 0, 'tblPL_Global.PlotFixedAreaM2', 0, -1, 0, NULL, NULL, NULL),
(100889, 'TabSSUmbilical.tblCSMaterialsData', NULL, 0, 0, 'QCol', 0, 0, 0, 'TabSSUmbilical.tblCSMaterialsData', 0, -1, 0, NULL, NULL, NULL),
(100890, 'TabSSUmbilical.tblDuplexMaterialsData', NULL, 0, 0, 'QCol', 0, 0, 0, 'TabSSUmbilical.tblDuplexMaterialsData', 0, -1, 0, NULL, NULL, NULL),
(100891, 'TabSSUmbilical.tblSuperDuplexMaterialsData', NULL, 0, 0, 'QCol', 0, 0, 0, 'TabSSUmbilical.tblSuperDuplexMaterialsData', 0, -1, 0, NULL, NULL, NULL),
(100892, 'TabSSUmbilical.tblThermoplasticMaterialsData', NULL, 0, 0, 'QCol', 0, 0, 0, 'TabSSUmbilical.tblThermoplasticMaterialsData', 0, -1, 0, NULL, NULL, NULL),
(100893, 'TabGengInput.UseBasicControlMethod', 0, 0, 0, NULL, 0, 0, 0, 'TabGengInput.UseBasicControlMethod', 0, -1, 0, NULL, NULL, NULL),
(100894, 'TabGengInput.UseConventionalControlMethod', 0, 0, 0, NULL, 0, 0, 0, 'TabGengInput.UseConventionalControlMethod', 0, -1, 0, NULL, NULL, NULL),
(100895, 'TabGengInput.UseSatelliteCommunication', 0, 0, 0, NULL, 0, 0, 0, 'TabGengInput.UseSatelliteCommunication', 0, -1, 0, NULL, NULL, NULL),
(100896, 'TabGengInput.UseMicrowaveCommunication', 0, 0, 0, NULL, 0, 0, 0, 'TabGengInput.UseMicrowaveCommunication', 0, -1, 0, NULL, NULL, NULL),
(100910, 'tblPL_CosRelatedDrivers.PowerGenerationRebar', 1, 0, 0, NULL, 0, 0, 0, 'tblPL_CosRelatedDrivers.PowerGenerationRebar', 0, -1, 0, NULL, NULL, NULL),
(100911, 'tblPL_CosRelatedDrivers.PowerDistributionRebar', 1, 0, 0, NULL, 0, 0, 0, 'tblPL_CosRelatedDrivers.PowerDistributionRebar', 0, -1, 0, NULL, NULL, NULL),
(100912, 'tblPL_CosRelatedDrivers.FoundationSteel', 1, 0, 0, NULL, 0, 0, 0, 'tblPL_CosRelatedDrivers.FoundationSteel', 0, -1, 0, NULL, NULL, NULL),
(100969, 'tblSSTXMPPDrive.InvCostList', NULL, 0, 0, 'tblSSTXMPPDrive', 0, 0, 0, 'tblSSTXMPPDrive.InvCostList', 0, -1, 0, NULL, NULL, NULL),
(100994, 'TabOSWellpadEquipment.Equipment_Parameters.E_Prod_inlet_diameter', NULL, 0, 0, 'tblWEPigLaunch', 0, 0, 0, 'TabOSWellpadEquipment.Equipment_Parameters.E_Prod_inlet_diameter', 0, -1, 0, NULL, NULL, NULL),
(100995, 'tblSSTXMPPEquipment.tblTransformerCP', 1, 15000, 7020, NULL, 0, 0, 0, 'tblSSTXMPPEquipment.tblTransformerCP', 0, -1, 0, NULL, NULL, NULL),
(101006, 'DataBase.MaterialSteelcsGBS', 1, 13000, 4010, NULL, 0, 0, 0, 'DataBase.MaterialSteelcsGBS', 0, -1, 0, NULL, NULL, NULL),
(101007, 'DataBase.MaterialSteelcs', 1, 13000, 4010, NULL, 0, 0, 0, 'DataBase.MaterialSteelcs', 0, -1, 0, NULL, NULL, NULL),
(101008, 'DataBaseOnshore.MaterialSteelcsOnshore', 1, 0, 0, NULL, 0, 0, 0, 'DataBaseOnshore.MaterialSteelcsOnshore', 0, -1, 0, NULL, NULL, NULL),
(101009, 'DatabaseEconomic.ScrapSteelStd', 1, 13000, 4010, NULL, 0, 0, 0, 'DatabaseEconomic.ScrapSteelStd', 0, -1, 0, NULL, NULL, NULL),
(101010, 'OnshoreDatabaseDataItems.ScrapSteelRate', 1, 13000, 4010, NULL, 0, 0, 0, 'OnshoreDatabaseDataItems.ScrapSteelRate', 0, -1, 0, NULL, NULL, NULL),
(101011, 'TechnicalGlobalGlobalGlobalNumberValues.OilDesignPressureBarg', 1, 19000, 10010, NULL, 0, 0, 0, 'TechnicalGlobalGlobalGlobalNumberValues.OilDesignPressureBarg', 0, -1, 0, NULL, NULL, NULL),
(101012, 'TechnicalGlobalGlobalGlobalNumberValues.GasDesignPressureBarg', 1, 19000, 10010, NULL, 0, 0, 0, 'TechnicalGlobalGlobalGlobalNumberValues.GasDesignPressureBarg', 0, -1, 0, NULL, NULL, NULL),
(101013, 'TechnicalOnshoreGlobalOilProcessingNumberValues.WaterInletTempC', 1, 17000, 8010, NULL, 0, 0, 0, 'TechnicalOnshoreGlobalOilProcessingNumberValues.WaterInletTempC', 0, -1, 0, NULL, NULL, NULL),
(101017, 'QuestorCostData.Cost.D_Microturbines_offshore_Power_generation', NULL, 0, 0, 'D_Microturbines_offshore_Power_generation', 0, 0, 0, 'QuestorCostData.Cost.D_Microturbines_offshore_Power_generation', 0, -1, 0, NULL, NULL, NULL),
(101018, 'QuestorCostData.Cost.D_Microturbines_offshore_Power_generation_power', 1, 0, 0, NULL, 0, 0, 0, 'QuestorCostData.Cost.D_Microturbines_offshore_Power_generation_power', 0, -1, 0, NULL, NULL, NULL),
(101019, 'QuestorCostData.Cost.D_Power_generation_record_of_cost_estimates_from_previous_projects', NULL, 0, 0, 'D_Power_generation_record_of_cost_estimates_from_previous_projects', 0, 0, 0, 'QuestorCostData.Cost.D_Power_generation_record_of_cost_estimates_from_previous_projects', 0, -1, 0, NULL, NULL, NULL),
(101020, 'QuestorCostData.Cost.D_Power_generation_rate_per_k_power', 1, 0, 0, NULL, 0, 0, 0, 'QuestorCostData.Cost.D_Power_generation_rate_per_k_power', 0, -1, 0, NULL, NULL, NULL),
(101021, 'QuestorCostData.Cost.B_Gas_engine_generators_offshore_Power_generation', NULL, 0, 0, 'B_Gas_engine_generators_offshore_Power_generation', 0, 0, 0, 'QuestorCostData.Cost.B_Gas_engine_generators_offshore_Power_generation', 0, -1, 0, NULL, NULL, NULL),
(101022, 'QuestorCostData.Cost.B_Gas_engine_generators_offshore_Power_generation_power', 1, 0, 0, NULL, 0, 0, 0, 'QuestorCostData.Cost.B_Gas_engine_generators_offshore_Power_generation_power', 0, -1, 0, NULL, NULL, NULL),
(101023, 'QuestorCostData.Cost.D_Power_generation_rate_per_l_power', NULL, 0, 0, 'D_Power_generation_rate_per_l_power', 0, 0, 0, 'QuestorCostData.Cost.D_Power_generation_rate_per_l_power', 0, -1, 0, NULL, NULL, NULL),
(101024, 'QuestorCostData.Cost.D_Power_generation_rate_per_l_area', 1, 0, 0, NULL, 0, 0, 0, 'QuestorCostData.Cost.D_Power_generation_rate_per_l_area', 0, -1, 0, NULL, NULL, NULL),
(101025, 'QuestorCostData.Cost.D_Power_generation_rate_per_l_weight', 1, 0, 0, NULL, 0, 0, 0, 'QuestorCostData.Cost.D_Power_generation_rate_per_l_weight', 0, -1, 0, NULL, NULL, NULL),
(101026, 'QuestorCostData.Cost.D_Power_generation_rate_per_l_costs', 1, 0, 0, NULL, 0, 0, 0, 'QuestorCostData.Cost.D_Power_generation_rate_per_l_costs', 0, -1, 0, NULL, NULL, NULL),
(101028, 'QuestorCostData.Tech.W_Emer_power_area_size_power_power', 1, 0, 0, NULL, 0, 0, 0, 'QuestorCostData.Tech.W_Emer_power_area_size_power_power', 0, -1, 0, NULL, NULL, NULL),
(101029, 'QuestorCostData.Tech.W_Emer_power_area_size_Plot_plan_area_Plot_plan_area_m2', 1, 0, 0, NULL, 0, 0, 0, 'QuestorCostData.Tech.W_Emer_power_area_size_Plot_plan_area_Plot_plan_area_m2', 0, -1, 0, NULL, NULL, NULL),
(101030, 'QuestorCostData.Tech.W_Emer_power_area_size_Weight_te_Weight_te', 1, 0, 0, NULL, 0, 0, 0, 'QuestorCostData.Tech.W_Emer_power_area_size_Weight_te_Weight_te', 0, -1, 0, NULL, NULL, NULL),
(101031, 'GlobalDataItem.SchFixed', 1, 0, 0, NULL, 0, 0, 0, 'GlobalDataItem.SchFixed', 0, -1, 0, NULL, NULL, NULL),
(101032, 'GlobalDataItem.FinistToStartBoolean', 1, 0, 0, NULL, 0, 0, 0, 'GlobalDataItem.FinistToStartBoolean', 0, -1, 0, NULL, NULL, NULL),
(101033, 'GlobalDataItem.ActTextName', 1, 0, 0, NULL, 0, 0, 0, 'GlobalDataItem.ActTextName', 0, -1, 0, NULL, NULL, NULL),
(101034, 'DataItems.PnPowerGeneratorModelMass', NULL, 0, 0, 'PnPowerGeneratorModelMass', 0, 0, 0, 'DataItems.PnPowerGeneratorModelMass', 0, -1, 0, NULL, NULL, NULL),
(101035, 'DataItems.iPnPowerGeneratorModel', 1, 0, 0, NULL, 0, 0, 0, 'DataItems.iPnPowerGeneratorModel', 0, -1, 0, NULL, NULL, NULL),
(101036, 'DataItems.iPnPowerGeneratorWeights', 1, 0, 0, NULL, 0, 0, 0, 'DataItems.iPnPowerGeneratorWeights', 0, -1, 0, NULL, NULL, NULL),
(101040, 'DataItems.iPnPowerSwitchBoardModel', 1, 0, 0, NULL, 0, 0, 0, 'DataItems.iPnPowerSwitchBoardModel', 0, -1, 0, NULL, NULL, NULL),
(101041, 'DataItems.iPnPowerSwitchBoardWeights', 1, 0, 0, NULL, 0, 0, 0, 'DataItems.iPnPowerSwitchBoardWeights', 0, -1, 0, NULL, NULL, NULL),
(101042, 'DataItems.PCostOffUtilitiesHM', 1, 0, 0, NULL, 0, 0, 0, 'DataItems.PCostOffUtilitiesHM', 0, -1, 0, NULL, NULL, NULL),
(101043, 'DataItems.PCostOffUtilitiesCM', 1, 0, 0, NULL, 0, 0, 0, 'DataItems.PCostOffUtilitiesCM', 0, -1, 0, NULL, NULL, NULL),
(101044, 'DataItems.PCostOffUtilitiesFAV', 1, 0, 0, NULL, 0, 0, 0, 'DataItems.PCostOffUtilitiesFAV', 0, -1, 0, NULL, NULL, NULL),
(101045, 'DataItems.PCostOffUtilitiesFG', 1, 0, 0, NULL, 0, 0, 0, 'DataItems.PCostOffUtilitiesFG', 0, -1, 0, NULL, NULL, NULL),
(101046, 'DataItems.PCostOffUtilitiesCIS', 1, 0, 0, NULL, 0, 0, 0, 'DataItems.PCostOffUtilitiesCIS', 0, -1, 0, NULL, NULL, NULL),
(101047, 'DataItems.PCostOffUtilitiesCD', 1, 0, 0, NULL, 0, 0, 0, 'DataItems.PCostOffUtilitiesCD', 0, -1, 0, NULL, NULL, NULL),
(101048, 'DataItems.PCostOffUtilitiesOD', 1, 0, 0, NULL, 0, 0, 0, 'DataItems.PCostOffUtilitiesOD', 0, -1, 0, NULL, NULL, NULL),
(101049, 'DataItems.PCostOffUtilitiesDS', 1, 0, 0, NULL, 0, 0, 0, 'DataItems.PCostOffUtilitiesDS', 0, -1, 0, NULL, NULL, NULL),
(101050, 'DataItems.PCostOffUtilitiesIPA', 1, 0, 0, NULL, 0, 0, 0, 'DataItems.PCostOffUtilitiesIPA', 0, -1, 0, NULL, NULL, NULL),
(101051, 'DataItems.PCostOffUtilitiesInG', 1, 0, 0, NULL, 0, 0, 0, 'DataItems.PCostOffUtilitiesInG', 0, -1, 0, NULL, NULL, NULL),
(101052, 'DataItems.PCostOffUtilitiesPW', 1, 0, 0, NULL, 0, 0, 0, 'DataItems.PCostOffUtilitiesPW', 0, -1, 0, NULL, NULL, NULL),
(101053, 'DataItems.PCostOffUtilitiesFF', 1, 0, 0, NULL, 0, 0, 0, 'DataItems.PCostOffUtilitiesFF', 0, -1, 0, NULL, NULL, NULL),
(101054, 'DataItems.PCostOffUtilitiesO', 1, 0, 0, NULL, 0, 0, 0, 'DataItems.PCostOffUtilitiesO', 0, -1, 0, NULL, NULL, NULL),
(101071, 'DataItemId.ItemId_TblPLOnStationSafety_658700', NULL, 0, 0, 'tblPLOnStationSafety', 0, 0, 0, 'DataItemId.ItemId_TblPLOnStationSafety_658700', 0, -1, 0, NULL, NULL, NULL),
(101073, 'DataItemId.SolarPauxBatteryAutonomy', 1, 22000, 6030, NULL, 0, 0, 0, 'DataItemId.SolarPauxBatteryAutonomy', 0, -1, 0, NULL, NULL, NULL),
(101074, 'DataItemId.SolarPauxDischargeCapacity', 1, 0, 0, NULL, 0, 0, 0, 'DataItemId.SolarPauxDischargeCapacity', 0, -1, 0, NULL, NULL, NULL),
(101075, 'DataItemId.SolarPauxSolarIrradianceNOCT', 1, 49000, 29000, NULL, 0, 0, 0, 'DataItemId.SolarPauxSolarIrradianceNOCT', 0, -1, 0, NULL, NULL, NULL),
(101076, 'DataItemId.SolarPauxDeratingFactor', 1, 0, 0, NULL, 0, 0, 0, 'DataItemId.SolarPauxDeratingFactor', 0, -1, 0, NULL, NULL, NULL),
(101077, 'DataItemId.SolarPauxPmax', 1, 15000, 7000, NULL, 0, 0, 0, 'DataItemId.SolarPauxPmax', 0, -1, 0, NULL, NULL, NULL),
(101078, 'DataItemId.SolarPauxPanelSurfaceShape', 1, 6000, 2000, NULL, 0, 0, 0, 'DataItemId.SolarPauxPanelSurfaceShape', 0, -1, 0, NULL, NULL, NULL),
(101079, 'DataItemId.SolarPauxOperationTime', 1, 0, 0, NULL, 0, 0, 0, 'DataItemId.SolarPauxOperationTime', 0, -1, 0, NULL, NULL, NULL),
(101080, 'DataItemId.SolarPauxInverterEfficiency', 1, 0, 0, NULL, 0, 0, 0, 'DataItemId.SolarPauxInverterEfficiency', 0, -1, 0, NULL, NULL, NULL),
(101090, 'TechnicalDataID.J5CutLegsLong', 1, 0, 0, NULL, 0, 0, 0, 'TechnicalDataID.J5CutLegsLong', 0, -1, 0, NULL, NULL, NULL),
(101092, 'TechnicalDataID.J5CutConLong', 1, 0, 0, NULL, 0, 0, 0, 'TechnicalDataID.J5CutConLong', 0, -1, 0, NULL, NULL, NULL),
(101094, 'TechnicalDataID.J5CutRisLong', 1, 0, 0, NULL, 0, 0, 0, 'TechnicalDataID.J5CutRisLong', 0, -1, 0, NULL, NULL, NULL),
(101096, 'TechnicalDataID.J5CutTubLong', 1, 0, 0, NULL, 0, 0, 0, 'TechnicalDataID.J5CutTubLong', 0, -1, 0, NULL, NULL, NULL),
(101098, 'TechnicalDataID.J5CutLftLong', 1, 0, 0, NULL, 0, 0, 0, 'TechnicalDataID.J5CutLftLong', 0, -1, 0, NULL, NULL, NULL),
(101101, 'TechnicalDataID.J5FrameSplitLong', 1, 0, 0, NULL, 0, 0, 0, 'TechnicalDataID.J5FrameSplitLong', 0, -1, 0, NULL, NULL, NULL),
(101114, 'TechnicalDataID.J5FrameCutLong', 1, 0, 0, NULL, 0, 0, 0, 'TechnicalDataID.J5FrameCutLong', 0, -1, 0, NULL, NULL, NULL),
(101116, 'TechnicalDataID.J5FrameCutDeepLong', 1, 0, 0, NULL, 0, 0, 0, 'TechnicalDataID.J5FrameCutDeepLong', 0, -1, 0, NULL, NULL, NULL),
(101143, 'TopsideCostSettings.MaterialCostPadeye', 1, 13000, 4010, NULL, -1, 0, 0, 'TopsideCostSettings.MaterialCostPadeye', 0, -1, 0, NULL, NULL, NULL),
(101144, 'TopsideCostSettings.MaterialCostPiping', 1, 13000, 4010, NULL, -1, 0, 0, 'TopsideCostSettings.MaterialCostPiping', 0, -1, 0, NULL, NULL, NULL),
(101145, 'TopsideCostSettings.MaterialCostBraceLift', 1, 13000, 4010, NULL, -1, 0, 0, 'TopsideCostSettings.MaterialCostBraceLift', 0, -1, 0, NULL, NULL, NULL),
(101146, 'TopsideCostSettings.MaterialCostSeafastening', 1, 13000, 4010, NULL, -1, 0, 0, 'TopsideCostSettings.MaterialCostSeafastening', 0, -1, 0, NULL, NULL, NULL),
(101147, 'TopsideCostSettings.FabricationMarkup', 1, 31000, 13020, NULL, 0, 0, 0, 'TopsideCostSettings.FabricationMarkup', 0, -1, 0, NULL, NULL, NULL),
(101148, 'TopsideCostSettings.FabricationTempPiping', 1, 31000, 13020, NULL, 0, 0, 0, 'TopsideCostSettings.FabricationTempPiping', 0, -1, 0, NULL, NULL, NULL),
(101149, 'TopsideCostSettings.FabricationCostBraceLift', 1, 31000, 13020, NULL, 0, 0, 0, 'TopsideCostSettings.FabricationCostBraceLift', 0, -1, 0, NULL, NULL, NULL),
(101150, 'TopsideCostSettings.FabricationCostSeafastening', 1, 31000, 13020, NULL, 0, 0, 0, 'TopsideCostSettings.FabricationCostSeafastening', 0, -1, 0, NULL, NULL, NULL),
(101151, 'TopsideCostSettings.DecomCostUnitTotalLabourCost', 1, 28000, 12020, NULL, -1, 0, 0, 'TopsideCostSettings.DecomCostUnitTotalLabourCost', 0, -1, 0, NULL, NULL, NULL),
(101152, 'TopsideCostSettings.CostMobDemobFlush', 1, 24000, 6030, NULL, -1, 0, 0, 'TopsideCostSettings.CostMobDemobFlush', 0, -1, 0, NULL, NULL, NULL),
(101153, 'TopsideCostSettings.CostMobDemobInert', 1, 24000, 6030, NULL, -1, 0, 0, 'TopsideCostSettings.CostMobDemobInert', 0, -1, 0, NULL, NULL, NULL),
(101154, 'TopsideCostSettings.CostExtraMobDemobDSV', 1, 24000, 6030, NULL, -1, 0, 0, 'TopsideCostSettings.CostExtraMobDemobDSV', 0, -1, 0, NULL, NULL, NULL),
(101155, 'TopsideCostSettings.CostExtraMobDemobSV', 1, 24000, 6030, NULL, -1, 0, 0, 'TopsideCostSettings.CostExtraMobDemobSV', 0, -1, 0, NULL, NULL, NULL),
(101156, 'TopsideCostSettings.CostExtraMobDemobTanker', 1, 24000, 6030, NULL, -1, 0, 0, 'TopsideCostSettings.CostExtraMobDemobTanker', 0, -1, 0, NULL, NULL, NULL),
(101157, 'TopsideCostSettings.CostCraneVessel', NULL, 0, 0, 'CostCraneVessel', 0, 0, 0, 'TopsideCostSettings.CostCraneVessel', 0, -1, 0, NULL, NULL, NULL),
(101158, 'TopsideCostSettings.CostCraneDayRate', 1, 0, 0, NULL, 0, 0, 0, 'TopsideCostSettings.CostCraneDayRate', 0, -1, 0, NULL, NULL, NULL),
(101159, 'TopsideCostSettings.CostTransportVessel', NULL, 0, 0, 'CostTransportVessel', 0, 0, 0, 'TopsideCostSettings.CostTransportVessel', 0, -1, 0, NULL, NULL, NULL),
(101160, 'TopsideCostSettings.CostTransportDayRate', 1, 24000, 6030, NULL, -1, 0, 0, 'TopsideCostSettings.CostTransportDayRate', 0, -1, 0, NULL, NULL, NULL),
(101161, 'TopsideCostSettings.CostExtraLandDumpPerUnit', 1, 24000, 6030, NULL, -1, 0, 0, 'TopsideCostSettings.CostExtraLandDumpPerUnit', 0, -1, 0, NULL, NULL, NULL),
(101162, 'TopsideCostSettings.CostExtraWasteDisposal', 1, 24000, 6030, NULL, -1, 0, 0, 'TopsideCostSettings.CostExtraWasteDisposal', 0, -1, 0, NULL, NULL, NULL),
(101163, 'TopsideCostSettings.MaterialCostScrap', 1, 13000, 4010, NULL, -1, 0, 0, 'TopsideCostSettings.MaterialCostScrap', 0, -1, 0, NULL, NULL, NULL),
(101164, 'TopsideCostSettings.MaterialCostFreight', 1, 0, 0, NULL, 0, 0, 0, 'TopsideCostSettings.MaterialCostFreight', 0, -1, 0, NULL, NULL, NULL),
(101165, 'TopsideCostSettings.FabricationFreight', 1, 0, 0, NULL, 0, 0, 0, 'TopsideCostSettings.FabricationFreight', 0, -1, 0, NULL, NULL, NULL),
(101166, 'TopsideCostSettings.ICInsurance', 1, 0, 0, NULL, 0, 0, 0, 'TopsideCostSettings.ICInsurance', 0, -1, 0, NULL, NULL, NULL),
(101167, 'TopsideCostSettings.ICCertification', 1, 0, 0, NULL, 0, 0, 0, 'TopsideCostSettings.ICCertification', 0, -1, 0, NULL, NULL, NULL),
(101168, 'TopsideCostSettings.Contingency', 1, 0, 0, NULL, 0, 0, 0, 'TopsideCostSettings.Contingency', 0, -1, 0, NULL, NULL, NULL),
(101169, 'TopsideCostSettings.MachineryTypicalManHour', 1, 27000, 12020, NULL, 0, 0, 0, 'TopsideCostSettings.MachineryTypicalManHour', 0, -1, 0, NULL, NULL, NULL),
(101183, 'CostDataItems.MaterialFreightPercentageForMaterialsSplit', 1, 0, 0, NULL, 0, 0, 0, 'CostDataItems.MaterialFreightPercentageForMaterialsSplit', 0, -1, 0, NULL, NULL, NULL),
(101184, 'CostDataItems.CertificationPercentage', 1, 0, 0, NULL, 0, 0, 0, 'CostDataItems.CertificationPercentage', 0, -1, 0, NULL, NULL, NULL),
(101185, 'CostDataItems.InsurancePercentage', 1, 0, 0, NULL, 0, 0, 0, 'CostDataItems.InsurancePercentage', 0, -1, 0, NULL, NULL, NULL),
(101186, 'CostDataItems.Contingency', 1, 0, 0, NULL, 0, 0, 0, 'CostDataItems.Contingency', 0, -1, 0, NULL, NULL, NULL),
(101187, 'CostDataItems.MaterialUnitRateStructure', 1, 13000, 4010, NULL, -1, 0, 0, 'CostDataItems.MaterialUnitRateStructure', 0, -1, 0, NULL, NULL, NULL),
(101188, 'CostDataItems.MatUnitRateOutfitting', 1, 13000, 4010, NULL, -1, 0, 0, 'CostDataItems.MatUnitRateOutfitting', 0, -1, 0, NULL, NULL, NULL),
(101189, 'CostDataItems.MatGeneralUpgradeUnitRate', 1, 13000, 4010, NULL, -1, 0, 0, 'CostDataItems.MatGeneralUpgradeUnitRate', 0, -1, 0, NULL, NULL, NULL),
(101190, 'CostDataItems.MaterialUnitRateMarineUpgrade', 1, 13000, 4010, NULL, -1, 0, 0, 'CostDataItems.MaterialUnitRateMarineUpgrade', 0, -1, 0, NULL, NULL, NULL),
(101191, 'CostDataItems.MaterialUnitRateDrillingRigLocatedOn', 1, 13000, 4010, NULL, -1, 0, 0, 'CostDataItems.MaterialUnitRateDrillingRigLocatedOn', 0, -1, 0, NULL, NULL, NULL),
(101192, 'CostDataItems.MaterialUnitRateDrillingRigRemoved', 1, 13000, 4010, NULL, -1, 0, 0, 'CostDataItems.MaterialUnitRateDrillingRigRemoved', 0, -1, 0, NULL, NULL, NULL),
(101193, 'CostDataItems.MaterialUnitRateBuoyancyAid', 1, 13000, 4010, NULL, -1, 0, 0, 'CostDataItems.MaterialUnitRateBuoyancyAid', 0, -1, 0, NULL, NULL, NULL),
(101194, 'CostDataItems.ManTimeStructure', 1, 31000, 13020, NULL, 0, 0, 0, 'CostDataItems.ManTimeStructure', 0, -1, 0, NULL, NULL, NULL),
(101195, 'CostDataItems.LabourRateWelderSemisubs', 1, 13000, 4010, NULL, -1, 0, 0, 'CostDataItems.LabourRateWelderSemisubs', 0, -1, 0, NULL, NULL, NULL),
(101196, 'CostDataItems.ManTimeOutfitting', 1, 31000, 13020, NULL, 0, 0, 0, 'CostDataItems.ManTimeOutfitting', 0, -1, 0, NULL, NULL, NULL),
(101197, 'CostDataItems.ManTimeFabrSemisubStripout', 1, 31000, 13020, NULL, 0, 0, 0, 'CostDataItems.ManTimeFabrSemisubStripout', 0, -1, 0, NULL, NULL, NULL),
(101198, 'CostDataItems.LabourRateFabricationAll', 1, 13000, 4010, NULL, -1, 0, 0, 'CostDataItems.LabourRateFabricationAll', 0, -1, 0, NULL, NULL, NULL),
(101199, 'CostDataItems.ManTimeFabrSemisubGenUpgrade', 1, 31000, 13020, NULL, 0, 0, 0, 'CostDataItems.ManTimeFabrSemisubGenUpgrade', 0, -1, 0, NULL, NULL, NULL),
(101200, 'CostDataItems.ManTimeFabrSemisubMarUpgrade', 1, 31000, 13020, NULL, 0, 0, 0, 'CostDataItems.ManTimeFabrSemisubMarUpgrade', 0, -1, 0, NULL, NULL, NULL),
(101201, 'CostDataItems.ManTimeFabrSemisubDrillUpgrade', 1, 31000, 13020, NULL, 0, 0, 0, 'CostDataItems.ManTimeFabrSemisubDrillUpgrade', 0, -1, 0, NULL, NULL, NULL),
(101202, 'CostDataItems.ManTimeSemisubBuoyancy', 1, 31000, 13020, NULL, 0, 0, 0, 'CostDataItems.ManTimeSemisubBuoyancy', 0, -1, 0, NULL, NULL, NULL),
(101203, 'CostDataItems.UnitRateSemisubAhtsPerDay', 1, 22000, 6030, NULL, -1, 0, 0, 'CostDataItems.UnitRateSemisubAhtsPerDay', 0, -1, 0, NULL, NULL, NULL),
(101204, 'CostDataItems.UnitRateAllCrewMembers', 1, 24000, 6030, NULL, -1, 0, 0, 'CostDataItems.UnitRateAllCrewMembers', 0, -1, 0, NULL, NULL, NULL),
(101205, 'CostDataItems.UnitRateOsvRateTow', 1, 24000, 6030, NULL, -1, 0, 0, 'CostDataItems.UnitRateOsvRateTow', 0, -1, 0, NULL, NULL, NULL),
(101206, 'CostDataItems.ConversionUnitRateEngineeringLabourDesign', 1, 24000, 6030, NULL, -1, 0, 0, 'CostDataItems.ConversionUnitRateEngineeringLabourDesign', 0, -1, 0, NULL, NULL, NULL),
(101207, 'CostDataItems.UnitRateSemiSubmersibleDesignPerDay', 1, 24000, 6030, NULL, -1, 0, 0, 'CostDataItems.UnitRateSemiSubmersibleDesignPerDay', 0, -1, 0, NULL, NULL, NULL),
(101208, 'CostDataItems.ConversionUnitRateProjectsAndPlanningSupport', 1, 24000, 6030, NULL, -1, 0, 0, 'CostDataItems.ConversionUnitRateProjectsAndPlanningSupport', 0, -1, 0, NULL, NULL, NULL),
(101209, 'CostDataItems.UnitRateSemisubProjectManagement', 1, 24000, 6030, NULL, -1, 0, 0, 'CostDataItems.UnitRateSemisubProjectManagement', 0, -1, 0, NULL, NULL, NULL),
(101210, 'CostDataItems.MatMooringUpgrade', 1, 0, 0, NULL, 0, 0, 0, 'CostDataItems.MatMooringUpgrade', 0, -1, 0, NULL, NULL, NULL),
(101211, 'CostDataItems.FabMooringUpgrade', 1, 0, 0, NULL, 0, 0, 0, 'CostDataItems.FabMooringUpgrade', 0, -1, 0, NULL, NULL, NULL),
(101223, 'PipelineStationCivilsDataItems.UtilityFuelGasItem', 1, 95000, 63010, NULL, 0, 0, 0, 'PipelineStationCivilsDataItems.UtilityFuelGasItem', 0, -1, 0, NULL, NULL, NULL),
(101224, 'PipelineStationCivilsDataItems.UtilityReliefFlareItem', 1, 95000, 63010, NULL, 0, 0, 0, 'PipelineStationCivilsDataItems.UtilityReliefFlareItem', 0, -1, 0, NULL, NULL, NULL),
(101225, 'PipelineStationCivilsDataItems.UtilityClosedDrainItem', 1, 95000, 63010, NULL, 0, 0, 0, 'PipelineStationCivilsDataItems.UtilityClosedDrainItem', 0, -1, 0, NULL, NULL, NULL),
(101226, 'PipelineStationCivilsDataItems.UtilityOpenDrainItem', 1, 95000, 63010, NULL, 0, 0, 0, 'PipelineStationCivilsDataItems.UtilityOpenDrainItem', 0, -1, 0, NULL, NULL, NULL),
(101227, 'PipelineStationCivilsDataItems.UtilityInstAndPlantAirItem', 1, 95000, 63010, NULL, 0, 0, 0, 'PipelineStationCivilsDataItems.UtilityInstAndPlantAirItem', 0, -1, 0, NULL, NULL, NULL),
(101228, 'PipelineStationCivilsDataItems.UtilityDieselStorageItem', 1, 95000, 63010, NULL, 0, 0, 0, 'PipelineStationCivilsDataItems.UtilityDieselStorageItem', 0, -1, 0, NULL, NULL, NULL),
(102048, 'TabSSMPPDrive.tblVariableSpeedDriveUnitRate', NULL, 0, 0, 'TabSSMPPDrive', 0, 0, 0, 'TabSSMPPDrive.tblVariableSpeedDriveUnitRate', 0, -1, 0, NULL, NULL, NULL),
(102049, 'TabSSMPPPumpMotor.tblPumpMotorUnitRate', NULL, 0, 0, 'TabSSMPPPumpMotor', 0, 0, 0, 'TabSSMPPPumpMotor.tblPumpMotorUnitRate', 0, -1, 0, NULL, NULL, NULL),
(102050, 'TabSSMPPPumpTransformer.tblStepDownTransformerUnitRate', NULL, 0, 0, 'TabSSMPPPumpTransformer', 0, 0, 0, 'TabSSMPPPumpTransformer.tblStepDownTransformerUnitRate', 0, -1, 0, NULL, NULL, NULL),
(102051, 'TabSSMPPStation.tblFrameCost', 1, 13000, 4010, NULL, -1, 0, 0, 'TabSSMPPStation.tblFrameCost', 0, -1, 0, NULL, NULL, NULL),
(102052, 'TabSSMPPStation.tblPipingCost', 1, 13000, 4010, NULL, -1, 0, 0, 'TabSSMPPStation.tblPipingCost', 0, -1, 0, NULL, NULL, NULL),
(102054, 'TabSSMPPStation.tblSubseaControlModuleCost', 1, 0, 0, NULL, -1, 0, 0, 'TabSSMPPStation.tblSubseaControlModuleCost', 0, -1, 0, NULL, NULL, NULL),
(102115, 'tabSEPurchaseCost.tableNumber', NULL, 0, 0, 'tabSEPurchaseCost', 0, 0, 0, 'tabSEPurchaseCost.tableNumber', 0, -1, 0, NULL, NULL, NULL),
(102124, 'tblOnMfmUnitCost._typ', NULL, 0, 0, 'tblOnMfmUnitCost', 0, 0, 0, 'tblOnMfmUnitCost._typ', 0, -1, 0, NULL, NULL, NULL),
(102760, 'PFControlAndCommunicationsTables.ManifoldMassBLC', NULL, 0, 0, 'tblPFManifoldMassBLC', 0, 0, 0, 'PFControlAndCommunicationsTables.ManifoldMassBLC', 0, -1, 0, NULL, NULL, NULL),
(102761, 'PFControlAndCommunicationsTables.ManifoldMassCCS', NULL, 0, 0, 'tblPFManifoldMassBLC', 0, 0, 0, 'PFControlAndCommunicationsTables.ManifoldMassCCS', 0, -1, 0, NULL, NULL, NULL),
(102762, 'PFControlAndCommunicationsTables.ManifoldMassDCS', NULL, 0, 0, 'tblPFManifoldMassBLC', 0, 0, 0, 'PFControlAndCommunicationsTables.ManifoldMassDCS', 0, -1, 0, NULL, NULL, NULL),
(102763, 'PFControlAndCommunicationsTables.ProdStationMassBLC', NULL, 0, 0, 'tblPFManifoldMassBLC', 0, 0, 0, 'PFControlAndCommunicationsTables.ProdStationMassBLC', 0, -1, 0, NULL, NULL, NULL),
(102764, 'PFControlAndCommunicationsTables.ProdStationMassCCS', NULL, 0, 0, 'tblPFManifoldMassBLC', 0, 0, 0, 'PFControlAndCommunicationsTables.ProdStationMassCCS', 0, -1, 0, NULL, NULL, NULL),
(102765, 'PFControlAndCommunicationsTables.ProdStationMassDCS', NULL, 0, 0, 'tblPFManifoldMassBLC', 0, 0, 0, 'PFControlAndCommunicationsTables.ProdStationMassDCS', 0, -1, 0, NULL, NULL, NULL),
(103901, 'DataItem103901', 1, 13000, 4010, NULL, 0, 0, 0, 'DataItem103901', 0, -1, 0, NULL, NULL, NULL),
(109008, 'JetDBReader.Costs.TableId.TabMooringChainsMeta', NULL, 0, 0, 'TabMooringChains', 0, 0, 0, 'JetDBReader.Costs.TableId.TabMooringChainsMeta', 0, -1, 0, NULL, NULL, NULL),
(109009, 'JetDBReader.Costs.TabMooringAnchorAndPileMeta.TableId_For_Anchor_Suction_Pile', 1, 14000, 4000, NULL, -1, 0, 0, 'JetDBReader.Costs.TabMooringAnchorAndPileMeta.TableId_For_Anchor_Suction_Pile', 0, -1, 0, NULL, NULL, NULL),
(109010, 'JetDBReader.Costs.TabMooringAnchorAndPileMeta.TableId_For_Anchor_Drag_Embedded', 1, 14000, 4000, NULL, -1, 0, 0, 'JetDBReader.Costs.TabMooringAnchorAndPileMeta.TableId_For_Anchor_Drag_Embedded', 0, -1, 0, NULL, NULL, NULL),
(305105, 'TabPLSteelGrades.PL_SteelDiam', NULL, 0, 0, 'TabPLSteelGrades', 0, 0, 0, 'TabPLSteelGrades.PL_SteelDiam', 0, -1, 0, NULL, NULL, NULL),
(316501, 'DataItem316501', 1, 0, 0, NULL, 0, 0, 0, 'DataItem316501', 0, -1, 0, NULL, NULL, NULL),
(316601, 'DataItem316601', 1, 0, 0, NULL, 0, 0, 0, 'DataItem316601', 0, -1, 0, NULL, NULL, NULL),
(316611, 'DataItem316611', 1, 0, 0, NULL, 0, 0, 0, 'DataItem316611', 0, -1, 0, NULL, NULL, NULL),
(316701, 'DataItem316701', 1, 0, 0, NULL, 0, 0, 0, 'DataItem316701', 0, -1, 0, NULL, NULL, NULL),
(320001, 'DataItem320001', 1, 0, 0, NULL, 0, 0, 0, 'DataItem320001', 0, -1, 0, NULL, NULL, NULL),
(511311, 'DataItem511311', NULL, 0, 0, 'DataItem511311', 0, 0, 0, 'DataItem511311', 0, -1, 0, NULL, NULL, NULL),
(511603, 'TabSSFlowTable3000psi.Diameter', NULL, 0, 0, NULL, 0, 0, 0, 'TabSSFlowTable3000psi.Diameter', 0, -1, 0, NULL, NULL, NULL),
(511703, 'TabSSFlowTable5000psi.Diameter', NULL, 0, 0, NULL, 0, 0, 0, 'TabSSFlowTable5000psi.Diameter', 0, -1, 0, NULL, NULL, NULL),
(511803, 'TabSSFlowTable10000psi.Diameter', NULL, 0, 0, NULL, 0, 0, 0, 'TabSSFlowTable10000psi.Diameter', 0, -1, 0, NULL, NULL, NULL),
(511903, 'TabSSFlowTable15000psi.Diameter', NULL, 0, 0, NULL, 0, 0, 0, 'TabSSFlowTable15000psi.Diameter', 0, -1, 0, NULL, NULL, NULL),
(614000, 'DataItem614000', NULL, 0, 0, 'TabTFControlCommPowerDemand', 0, 0, 0, 'DataItem614000', 0, -1, 0, NULL, NULL, NULL),
(622420, 'PFControlAndCommunicationsTables.PowerDemand', NULL, 0, 0, 'TabPRControlCommPowerDemand', 0, 0, 0, 'PFControlAndCommunicationsTables.PowerDemand', 0, -1, 0, NULL, NULL, NULL),
(900090, 'DataItem900090', NULL, 0, 0, 'DataItem900090', 0, 0, 0, 'DataItem900090', 0, -1, 0, NULL, NULL, NULL),
(900120, 'DataItem900120', NULL, 0, 0, 'DataItem900120', 0, 0, 0, 'DataItem900120', 0, -1, 0, NULL, NULL, NULL),
(910000, 'DataItem910000', 1, 22000, 6030, NULL, -1, 0, 0, 'DataItem910000', 0, -1, 0, NULL, NULL, NULL),
(910010, 'DataItem910010', 1, 22000, 6030, NULL, -1, 0, 0, 'DataItem910010', 0, -1, 0, NULL, NULL, NULL),
(910020, 'DataItem910020', 1, 22000, 6030, NULL, -1, 0, 0, 'DataItem910020', 0, -1, 0, NULL, NULL, NULL),
(910030, 'DataItem910030', 1, 22000, 6030, NULL, -1, 0, 0, 'DataItem910030', 0, -1, 0, NULL, NULL, NULL),
(910040, 'DataItem910040', 1, 22000, 6030, NULL, -1, 0, 0, 'DataItem910040', 0, -1, 0, NULL, NULL, NULL),
(910100, 'DataItem910100', 1, 22000, 6030, NULL, -1, 0, 0, 'DataItem910100', 0, -1, 0, NULL, NULL, NULL),
(910110, 'DataItem910110', 1, 22000, 6030, NULL, -1, 0, 0, 'DataItem910110', 0, -1, 0, NULL, NULL, NULL),
(910120, 'DataItem910120', 1, 22000, 6030, NULL, -1, 0, 0, 'DataItem910120', 0, -1, 0, NULL, NULL, NULL),
(910130, 'DataItem910130', 1, 22000, 6030, NULL, -1, 0, 0, 'DataItem910130', 0, -1, 0, NULL, NULL, NULL),
(910140, 'DataItem910140', 1, 22000, 6030, NULL, -1, 0, 0, 'DataItem910140', 0, -1, 0, NULL, NULL, NULL),
(910150, 'DataItem910150', 1, 22000, 6030, NULL, 0, 0, 0, 'DataItem910150', 0, -1, 0, NULL, NULL, NULL),
(910160, 'DataItem910160', 1, 22000, 6030, NULL, 0, 0, 0, 'DataItem910160', 0, -1, 0, NULL, NULL, NULL),
(910170, 'DataItem910170', 1, 24000, 6030, NULL, -1, 0, 0, 'DataItem910170', 0, -1, 0, NULL, NULL, NULL),
(910210, 'DataItem910210', 1, 24000, 6030, NULL, -1, 0, 0, 'DataItem910210', 0, -1, 0, NULL, NULL, NULL),
(910300, 'DataItem910300', 1, 22000, 6030, NULL, 0, 0, 0, 'DataItem910300', 0, -1, 0, NULL, NULL, NULL),
(910400, 'DataItem910400', 1, 22000, 6030, NULL, 0, 0, 0, 'DataItem910400', 0, -1, 0, NULL, NULL, NULL),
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
(5100501, 'DataItem5100501', 1, 31000, 13020, NULL, 0, 0, 0, 'DataItem5100501', 0, -1, 0, NULL, NULL, NULL),
(5100601, 'DataItem5100601', 1, 31000, 13020, NULL, 0, 0, 0, 'DataItem5100601', 0, -1, 0, NULL, NULL, NULL),
(5100701, 'DataItem5100701', 1, 31000, 13020, NULL, 0, 0, 0, 'DataItem5100701', 0, -1, 0, NULL, NULL, NULL),
(5100801, 'DataItem5100801', 1, 31000, 13020, NULL, 0, 0, 0, 'DataItem5100801', 0, -1, 0, NULL, NULL, NULL),
(5100901, 'DataItem5100901', 1, 31000, 13020, NULL, 0, 0, 0, 'DataItem5100901', 0, -1, 0, NULL, NULL, NULL),
(5101001, 'DataItem5101001', 1, 31000, 13020, NULL, 0, 0, 0, 'DataItem5101001', 0, -1, 0, NULL, NULL, NULL),
(6011301, 'DataItem6011301', 1, 13000, 4010, NULL, 0, 0, 0, 'DataItem6011301', 0, -1, 0, NULL, NULL, NULL),
(7100401, 'DataItem7100401', NULL, 0, 0, 'DataItem7100401', 0, 0, 0, 'DataItem7100401', 0, -1, 0, NULL, NULL, NULL),
(7102301, 'DataItem7102301', 1, 0, 0, NULL, 0, 0, 0, 'DataItem7102301', 0, -1, 0, NULL, NULL, NULL),
(7102401, 'DataItem7102401', 1, 0, 0, NULL, 0, 0, 0, 'DataItem7102401', 0, -1, 0, NULL, NULL, NULL),
(7102501, 'DataItem7102501', 1, 0, 0, NULL, 0, 0, 0, 'DataItem7102501', 0, -1, 0, NULL, NULL, NULL),
(9500101, 'DataItem9500101', 1, 85000, 55000, NULL, 0, 0, 0, 'DataItem9500101', 0, -1, 0, NULL, NULL, NULL),
(9500301, 'DataItem9500301', 1, 85000, 55000, NULL, 0, 0, 0, 'DataItem9500301', 0, -1, 0, NULL, NULL, NULL),
(9500501, 'DataItem9500501', 1, 85000, 55000, NULL, 0, 0, 0, 'DataItem9500501', 0, -1, 0, NULL, NULL, NULL),
(9500701, 'DataItem9500701', 1, 85000, 55000, NULL, 0, 0, 0, 'DataItem9500701', 0, -1, 0, NULL, NULL, NULL),
(9500901, 'DataItem9500901', 1, 85000, 55000, NULL, 0, 0, 0, 'DataItem9500901', 0, -1, 0, NULL, NULL, NULL),
(9501101, 'DataItem9501101', 1, 31000, 13020, NULL, 0, 0, 0, 'DataItem9501101', 0, -1, 0, NULL, NULL, NULL),
(9501301, 'DataItem9501301', 1, 31000, 13020, NULL, 0, 0, 0, 'DataItem9501301', 0, -1, 0, NULL, NULL, NULL),
(9501501, 'DataItem9501501', 1, 86000, 56000, NULL, 0, 0, 0, 'DataItem9501501', 0, -1, 0, NULL, NULL, NULL),
(9501701, 'DataItem9501701', 1, 31000, 13020, NULL, 0, 0, 0, 'DataItem9501701', 0, -1, 0, NULL, NULL, NULL),
(9501901, 'DataItem9501901', 1, 31000, 13020, NULL, 0, 0, 0, 'DataItem9501901', 0, -1, 0, NULL, NULL, NULL),
(9502033, 'DataItem9502033', 1, 31000, 13020, NULL, 0, 0, 0, 'DataItem9502033', 0, -1, 0, NULL, NULL, NULL),
(9502101, 'DataItem9502101', 1, 31000, 13020, NULL, 0, 0, 0, 'DataItem9502101', 0, -1, 0, NULL, NULL, NULL),
(9502301, 'DataItem9502301', 1, 31000, 13020, NULL, 0, 0, 0, 'DataItem9502301', 0, -1, 0, NULL, NULL, NULL),
(9605231, 'tblOnMicroturbines.Description', NULL, 0, 0, 'tblOnMicroturbines', 0, 0, 0, 'tblOnMicroturbines.Description', 0, -1, 0, NULL, NULL, NULL),
(9605261, 'tblOnGasEngines.Power__MW', NULL, 0, 0, 'tblOnGasEngines', 0, 0, 0, 'tblOnGasEngines.Power__MW', 0, -1, 0, NULL, NULL, NULL),
(9605801, 'DataItem9605801', 1, 19000, 10020, NULL, 0, 0, 0, 'DataItem9605801', 0, -1, 0, NULL, NULL, NULL),
(9605901, 'DataItem9605901', NULL, 0, 0, 'DataItem9605901', 0, 0, 0, 'DataItem9605901', 0, -1, 0, NULL, NULL, NULL),
(10011601, 'DataItem10011601', 1, 31000, 13020, NULL, 0, 0, 0, 'DataItem10011601', 0, -1, 0, NULL, NULL, NULL),
(10011701, 'DataItem10011701', 1, 29000, 14010, NULL, 0, 0, 0, 'DataItem10011701', 0, -1, 0, NULL, NULL, NULL),
(10011901, 'DataItem10011901', 1, 29000, 14010, NULL, 0, 0, 0, 'DataItem10011901', 0, -1, 0, NULL, NULL, NULL),
(10012101, 'DataItem10012101', 1, 29000, 14010, NULL, 0, 0, 0, 'DataItem10012101', 0, -1, 0, NULL, NULL, NULL),
(10012301, 'DataItem10012301', 1, 29000, 14010, NULL, 0, 0, 0, 'DataItem10012301', 0, -1, 0, NULL, NULL, NULL),
(10012701, 'DataItem10012701', 1, 86000, 56000, NULL, 0, 0, 0, 'DataItem10012701', 0, -1, 0, NULL, NULL, NULL),
(10012901, 'DataItem10012901', 1, 31000, 13020, NULL, 0, 0, 0, 'DataItem10012901', 0, -1, 0, NULL, NULL, NULL),
(23100521, 'DataItem23100521', 1, 0, 0, NULL, -1, 0, 0, 'DataItem23100521', 0, -1, 0, NULL, NULL, NULL),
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
(25109271, 'DataItem25109271', 1, 22000, 6020, NULL, 0, 0, 0, 'DataItem25109271', 0, -1, 0, NULL, NULL, NULL);
UPDATE CostData SET UnitTypeID = 0, UnitID = 0 WHERE DataID = 503;
UPDATE CostData SET UnitTypeID = 0, UnitID = 0 WHERE DataID = 509;
UPDATE CostData SET UnitTypeID = 0, UnitID = 0 WHERE DataID = 607;
UPDATE CostData SET DataValue = 350, UnitTypeID = 22000, UnitID = 6030 WHERE enumName = 'OffshoreOnstreamDays';
UPDATE CostData SET DataValue = 350, UnitTypeID = 22000, UnitID = 6030 WHERE enumName = 'OnshoreOnstreamDays';
UPDATE CostData SET DataValue = 120, UnitTypeID = 1000, UnitID = 1000 WHERE enumName = 'DrillingRigDepthLimit';
UPDATE CostData SET DataValue = 35, UnitTypeID = 19000, UnitID = 10010 WHERE enumName = 'TechnicalGlobalGlobalGlobalNumberValues.OilDesignPressureBarg';
UPDATE CostData SET DataValue = 80, UnitTypeID = 19000, UnitID = 10010 WHERE enumName = 'TechnicalGlobalGlobalGlobalNumberValues.GasDesignPressureBarg';
UPDATE CostData SET DataValue = 100, UnitTypeID = 31000, UnitID = 13020 WHERE enumName = 'PrimarySteelFabMhPerTon';
UPDATE CostData SET DataValue = 100, UnitTypeID = 27000, UnitID = 12020 WHERE enumName = 'PrimarySteelFabMhRate';
UPDATE CostData SET DataValue = 100, UnitTypeID = 31000, UnitID = 13020 WHERE enumName = 'SecondarySteelFabMhPerTon';
UPDATE CostData SET DataValue = 100, UnitTypeID = 27000, UnitID = 12020 WHERE enumName = 'SecondarySteelFabMhRate';
UPDATE CostData SET DataValue = 100, UnitTypeID = 31000, UnitID = 13020 WHERE enumName = 'EquipmentFabMhPerTon';
UPDATE CostData SET DataValue = 100, UnitTypeID = 27000, UnitID = 12020 WHERE enumName = 'EquipmentFabMhRate';
UPDATE CostData SET DataValue = 100, UnitTypeID = 31000, UnitID = 13020 WHERE enumName = 'PipingFabMhPerTon';
UPDATE CostData SET DataValue = 100, UnitTypeID = 27000, UnitID = 12020 WHERE enumName = 'PipingFabMhRate';
UPDATE CostData SET DataValue = 100, UnitTypeID = 31000, UnitID = 13020 WHERE enumName = 'ElectricalFabMhPerTon';
UPDATE CostData SET DataValue = 100, UnitTypeID = 27000, UnitID = 12020 WHERE enumName = 'ElectricalFabMhRate';
UPDATE CostData SET DataValue = 100, UnitTypeID = 31000, UnitID = 13020 WHERE enumName = 'InstrumentsFabMhPerTon';
UPDATE CostData SET DataValue = 100, UnitTypeID = 27000, UnitID = 12020 WHERE enumName = 'InstrumentsFabMhRate';
UPDATE CostData SET DataValue = 100, UnitTypeID = 31000, UnitID = 13020 WHERE enumName = 'OthersFabMhPerTon';
UPDATE CostData SET DataValue = 100, UnitTypeID = 27000, UnitID = 12020 WHERE enumName = 'OthersFabMhRate';
UPDATE CostData SET DataValue = 100000, UnitTypeID = 0, UnitID = 0 WHERE enumName = 'DrillingOnshoreUnitRatePerItem';
UPDATE CostData SET DataValue = 100, UnitTypeID = 1000, UnitID = 1000 WHERE enumName = 'DrillingOnshoreUnitRatePerLength';
UPDATE CostData SET DataValue = 20000, UnitTypeID = 22000, UnitID = 6030 WHERE enumName = 'DrillingOnshoreUnitRatePerDay';
UPDATE CostData SET DataValue = 100000, UnitTypeID = 1000, UnitID = 1010 WHERE enumName = 'WellpadGroupFlowlineUnitRate';
UPDATE CostData SET DataValue = 500000, UnitTypeID = 0, UnitID = 0 WHERE enumName = 'DrillingOffshoreUnitRatePerItem';
UPDATE CostData SET DataValue = 150000, UnitTypeID = 22000, UnitID = 6030 WHERE enumName = 'DrillingOffshoreUnitRatePerDay';
UPDATE CostData SET DataValue = 200000, UnitTypeID = 1000, UnitID = 1010 WHERE enumName = 'PipelineOnshoreLayingUnitRate';
UPDATE CostData SET DataValue = 0.05, UnitTypeID = 0, UnitID = 0 WHERE enumName = 'TabPRUtilities_ClosedDrain_LiquidStorageAboveGroundWeight_te_per_m3';
UPDATE CostData SET DataValue = 0.05, UnitTypeID = 0, UnitID = 0 WHERE enumName = 'TabPRUtilities_ReliefFlare_LiquidStorageAbovegroundWeight_te_per_m3';
UPDATE CostData SET DataValue = 180000, UnitTypeID = 22000, UnitID = 6030 WHERE enumName = 'DataItem910000';
UPDATE CostData SET DataValue = 150000, UnitTypeID = 22000, UnitID = 6030 WHERE enumName = 'DataItem910010';
UPDATE CostData SET DataValue = 220000, UnitTypeID = 22000, UnitID = 6030 WHERE enumName = 'DataItem910020';
UPDATE CostData SET DataValue = 250000, UnitTypeID = 22000, UnitID = 6030 WHERE enumName = 'DataItem910030';
UPDATE CostData SET DataValue = 300000, UnitTypeID = 22000, UnitID = 6030 WHERE enumName = 'DataItem910040';
UPDATE CostData SET DataValue = 100000, UnitTypeID = 22000, UnitID = 6030 WHERE enumName = 'DataItem910100';
UPDATE CostData SET DataValue = 100000, UnitTypeID = 22000, UnitID = 6030 WHERE enumName = 'DataItem910110';
UPDATE CostData SET DataValue = 100000, UnitTypeID = 22000, UnitID = 6030 WHERE enumName = 'DataItem910120';
UPDATE CostData SET DataValue = 100000, UnitTypeID = 22000, UnitID = 6030 WHERE enumName = 'DataItem910130';
UPDATE CostData SET DataValue = 100000, UnitTypeID = 22000, UnitID = 6030 WHERE enumName = 'DataItem910140';
UPDATE CostData SET DataValue = 25000, UnitTypeID = 22000, UnitID = 6030 WHERE enumName = 'DataItem910170';
UPDATE CostData SET DataValue = 40000, UnitTypeID = 22000, UnitID = 6030 WHERE enumName = 'DataItem910210';
UPDATE CostData SET DataValue = 70000, UnitTypeID = 22000, UnitID = 6030 WHERE enumName = 'DsvMobDemob';
UPDATE CostData SET DataValue = 60000, UnitTypeID = 22000, UnitID = 6030 WHERE enumName = 'CsvMobDemob';
UPDATE CostData SET DataValue = 10000, UnitTypeID = 0, UnitID = 0 WHERE enumName = 'TestingCommissioningEquipment';
UPDATE CostData SET DataValue = 60000, UnitTypeID = 0, UnitID = 0 WHERE enumName = 'DredgeMobDemob';
UPDATE CostData SET DataValue = 80000, UnitTypeID = 0, UnitID = 0 WHERE enumName = 'RockInstallVslMobDemob';
UPDATE CostData SET DataValue = 30000, UnitTypeID = 0, UnitID = 0 WHERE enumName = 'SurveyMobDemob';
UPDATE CostData SET DataValue = 80000, UnitTypeID = 22000, UnitID = 6030 WHERE enumName = 'LargeAhtsVesselUnitRate';
UPDATE CostData SET DataValue = 40000, UnitTypeID = 22000, UnitID = 6030 WHERE enumName = 'MediumAhtsUnitRate';
UPDATE CostData SET DataValue = 50000, UnitTypeID = 22000, UnitID = 6030 WHERE enumName = 'TopsideCostSettings.CostTransportDayRate';
UPDATE CostData SET DataValue = 2000, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = 'CostDataItems.MaterialUnitRateStructure';
UPDATE CostData SET DataValue = 40, UnitTypeID = 31000, UnitID = 13020 WHERE enumName = 'CostDataItems.ManTimeStructure';
UPDATE CostData SET DataValue = 100, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = 'CostDataItems.LabourRateFabricationAll';
UPDATE CostData SET DataValue = 4000, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = 'CostDataItems.MatUnitRateOutfitting';
UPDATE CostData SET DataValue = 80, UnitTypeID = 31000, UnitID = 13020 WHERE enumName = 'CostDataItems.ManTimeOutfitting';
UPDATE CostData SET DataValue = 100, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = 'CostDataItems.LabourRateWelderSemisubs';
UPDATE CostData SET DataValue = 20, UnitTypeID = 31000, UnitID = 13020 WHERE enumName = 'CostDataItems.ManTimeFabrSemisubStripout';
UPDATE CostData SET DataValue = 60, UnitTypeID = 31000, UnitID = 13020 WHERE enumName = 'CostDataItems.ManTimeFabrSemisubGenUpgrade';
UPDATE CostData SET DataValue = 60, UnitTypeID = 31000, UnitID = 13020 WHERE enumName = 'CostDataItems.ManTimeFabrSemisubMarUpgrade';
UPDATE CostData SET DataValue = 60, UnitTypeID = 31000, UnitID = 13020 WHERE enumName = 'CostDataItems.ManTimeFabrSemisubDrillUpgrade';
UPDATE CostData SET DataValue = 40, UnitTypeID = 31000, UnitID = 13020 WHERE enumName = 'CostDataItems.ManTimeSemisubBuoyancy';
UPDATE CostData SET DataValue = 6, UnitTypeID = 13000, UnitID = 4000 WHERE enumName = 'JetDBReader.Costs.TabMooringAnchorAndPileMeta.TableId_For_Anchor_Suction_Pile';
UPDATE CostData SET DataValue = 8, UnitTypeID = 13000, UnitID = 4000 WHERE enumName = 'JetDBReader.Costs.TabMooringAnchorAndPileMeta.TableId_For_Anchor_Drag_Embedded';
UPDATE CostData SET DataValue = 100, UnitTypeID = 27000, UnitID = 12020 WHERE enumName = 'ManHrRateDesign';
UPDATE CostData SET DataValue = 100, UnitTypeID = 27000, UnitID = 12020 WHERE enumName = 'ManHrRateProjMgmt';
UPDATE CostData SET DataValue = 80, UnitTypeID = 0, UnitID = 0 WHERE enumName = 'HUCRateAtShore';
UPDATE CostData SET DataValue = 100, UnitTypeID = 0, UnitID = 0 WHERE enumName = 'HUCRateInShore';
UPDATE CostData SET DataValue = 150, UnitTypeID = 0, UnitID = 0 WHERE enumName = 'HUCRateOffshore';
UPDATE CostData SET DataValue = 40000, UnitTypeID = 0, UnitID = 0 WHERE enumName = 'HUCRateFlotel';
UPDATE CostData SET DataValue = 25000, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = 'FullRigWithDieselEngine_250T_put';
UPDATE CostData SET DataValue = 25000, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = 'FullRig_250T_put';
UPDATE CostData SET DataValue = 25000, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = 'TenderAssistedRigWithDieselEngine_250T_put';
UPDATE CostData SET DataValue = 25000, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = 'TenderAssistedRig_250T_put';
UPDATE CostData SET DataValue = 25000, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = 'WorkoverRigWithDieselEngine_250T_put';
UPDATE CostData SET DataValue = 25000, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = 'WorkoverRig_250T_put';
UPDATE CostData SET DataValue = 25000, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = 'TopCost_Factor_UProducedWater';
UPDATE CostData SET DataValue = 25000, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = 'TopCost_Factor_UHeatingMedium';
UPDATE CostData SET DataValue = 25000, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = 'TopCost_Factor_UCoolingMedium';
UPDATE CostData SET DataValue = 25000, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = 'TopCost_Factor_USeawaterLift';
UPDATE CostData SET DataValue = 25000, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = 'TopCost_Factor_UFuelGas';
UPDATE CostData SET DataValue = 25000, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = 'TopCost_Factor_UCheI';
UPDATE CostData SET DataValue = 25000, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = 'TopCost_Factor_UCloseD';
UPDATE CostData SET DataValue = 25000, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = 'TopCost_Factor_UOpenD';
UPDATE CostData SET DataValue = 25000, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = 'TopCost_Factor_UDieselS';
UPDATE CostData SET DataValue = 25000, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = 'TopCost_Factor_UAvFuel';
UPDATE CostData SET DataValue = 25000, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = 'TopCost_Factor_UInstruP';
UPDATE CostData SET DataValue = 25000, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = 'TopCost_Factor_UInertGas';
UPDATE CostData SET DataValue = 25000, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = 'TopCost_Factor_UPotabW';
UPDATE CostData SET DataValue = 25000, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = 'TopCost_Factor_USevT';
UPDATE CostData SET DataValue = 25000, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = 'TopCost_Factor_UOthU';
UPDATE CostData SET DataValue = 25000, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = 'TopCost_Factor_UMechH';
UPDATE CostData SET DataValue = 25000, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = 'TopCost_Factor_UHvac';
UPDATE CostData SET DataValue = 25000, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = 'TopCost_Factor_ULifeB';
UPDATE CostData SET DataValue = 25000, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = 'TopCost_Factor_UFirefi';
UPDATE CostData SET DataValue = 6000, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = '_Cost_Supply_Fabrication_Steel_Material_Weight';
UPDATE CostData SET DataValue = 2000, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = 'PrimarySteelMaterialAcidGasCase';
UPDATE CostData SET DataValue = 2000, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = 'PrimarySteelMaterial';
UPDATE CostData SET DataValue = 2000, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = 'SecondarySteelMaterialAcidGasCase';
UPDATE CostData SET DataValue = 2000, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = 'SecondarySteelMaterial';
UPDATE CostData SET DataValue = 2000, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = 'PipingMaterialAcidGasCase';
UPDATE CostData SET DataValue = 2000, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = 'PipingMaterial';
UPDATE CostData SET DataValue = 2000, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = 'ElectricalMaterialAcidGasCase';
UPDATE CostData SET DataValue = 2000, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = 'ElectricalMaterial';
UPDATE CostData SET DataValue = 2000, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = 'InstrumentsMaterialAcidGasCase';
UPDATE CostData SET DataValue = 2000, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = 'InstrumentsMaterial';
UPDATE CostData SET DataValue = 2000, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = 'OtherMaterialAcidGasCase';
UPDATE CostData SET DataValue = 2000, UnitTypeID = 13000, UnitID = 4010 WHERE enumName = 'OtherMaterial';
UPDATE CostData SET DataValue = 10000 WHERE enumName = 'JetPCOSP_ProdFacUtilitiesJob_ChemicalInjectionAndStorage';
UPDATE CostData SET DataValue = 10000 WHERE enumName = 'JetPCOSP_ProdFacUtilitiesJob_ClosedDrains';
UPDATE CostData SET DataValue = 10000 WHERE enumName = 'JetPCOSP_ProdFacUtilitiesJob_CoolingMedium';
UPDATE CostData SET DataValue = 10000 WHERE enumName = 'JetPCOSP_ProdFacUtilitiesJob_DieselStorage';
UPDATE CostData SET DataValue = 10000 WHERE enumName = 'JetPCOSP_ProdFacUtilitiesJob_Firefighting';
UPDATE CostData SET DataValue = 10000 WHERE enumName = 'JetPCOSP_ProdFacUtilitiesJob_FlareAndVent';
UPDATE CostData SET DataValue = 10000 WHERE enumName = 'JetPCOSP_ProdFacUtilitiesJob_FuelGas';
UPDATE CostData SET DataValue = 10000 WHERE enumName = 'JetPCOSP_ProdFacUtilitiesJob_HeatingMedium';
UPDATE CostData SET DataValue = 10000 WHERE enumName = 'JetPCOSP_ProdFacUtilitiesJob_InertGas';
UPDATE CostData SET DataValue = 10000 WHERE enumName = 'JetPCOSP_ProdFacUtilitiesJob_InstrumentAndPlantAir';
UPDATE CostData SET DataValue = 10000 WHERE enumName = 'JetPCOSP_ProdFacUtilitiesJob_OpenDrains';
UPDATE CostData SET DataValue = 10000 WHERE enumName = 'JetPCOSP_ProdFacUtilitiesJob_Other';
UPDATE CostData SET DataValue = 10000 WHERE enumName = 'JetPCOSP_ProdFacUtilitiesJob_PlantSteam';
UPDATE CostData SET DataValue = 10000 WHERE enumName = 'JetPCOSP_ProdFacUtilitiesJob_PlantWater';
UPDATE CostData SET DataValue = 10000 WHERE enumName = 'JetPCOSP_ProdFacUtilitiesJob_SteamGeneration';
UPDATE CostData SET DataValue = 10000 WHERE enumName = 'MaterialsCostElectrical';
UPDATE CostData SET DataValue = 10000 WHERE enumName = 'MaterialsCostInstruments';
UPDATE CostData SET DataValue = 10000 WHERE enumName = 'MaterialsCostOthers';
UPDATE CostData SET DataValue = 10000 WHERE enumName = 'MaterialsCostPiping';
UPDATE CostData SET DataValue = 10000 WHERE enumName = 'MaterialsCostSteelwork';
UPDATE CostData SET DataValue = 10000 WHERE enumName = 'Terminal_ChemicalStorageAndInjection';
UPDATE CostData SET DataValue = 10000 WHERE enumName = 'Terminal_ClosedDrains';
UPDATE CostData SET DataValue = 10000 WHERE enumName = 'Terminal_DieselStorage';
UPDATE CostData SET DataValue = 10000 WHERE enumName = 'Terminal_Firefighting';
UPDATE CostData SET DataValue = 10000 WHERE enumName = 'Terminal_FuelGas';
UPDATE CostData SET DataValue = 10000 WHERE enumName = 'Terminal_InertGas';
UPDATE CostData SET DataValue = 10000 WHERE enumName = 'Terminal_InstrumentAndPlantAir';
UPDATE CostData SET DataValue = 10000 WHERE enumName = 'Terminal_OpenDrains';
UPDATE CostData SET DataValue = 10000 WHERE enumName = 'Terminal_Other';
UPDATE CostData SET DataValue = 10000 WHERE enumName = 'Terminal_PlantSteam';
UPDATE CostData SET DataValue = 10000 WHERE enumName = 'Terminal_PlantWater';
UPDATE CostData SET DataValue = 10000 WHERE enumName = 'Terminal_ReliefFlares';
UPDATE CostData SET CostCentreID = 202;
ALTER TABLE CostData ADD COLUMN VersionIn INT DEFAULT 0;
ALTER TABLE CostData ADD COLUMN VersionOut INT DEFAULT 0;
ALTER TABLE CostData ADD COLUMN OriginalValue DOUBLE;
ALTER TABLE CostData ADD COLUMN AllowZero BIT DEFAULT -1;
ALTER TABLE CostData ADD COLUMN AllowNull BIT DEFAULT 0;
ALTER TABLE CostData ADD COLUMN WorldwideSourcing BIT DEFAULT 0;
CREATE TABLE ArmFlowRateMaxMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO ArmFlowRateMaxMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(30101101, 'boundary1', 'boundary1', 1000, 1020, 3, 0, 'boundary1', 0, -1, -1),
(30101102, 'boundary2', 'boundary2', 99000, 67000, 3, 0, 'boundary2', 0, -1, -1);
CREATE TABLE ArmFlowRateMax (LookUpRowID INT, [boundary1] DOUBLE, [boundary2] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO ArmFlowRateMax VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE B_Gas_engine_generators_offshore_Power_generationMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO B_Gas_engine_generators_offshore_Power_generationMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(101022, 'B_Gas_engine_generators_offshore_Power_generation_power', 'B_Gas_engine_generators_offshore_Power_generation_power', 15000, 7020, 3, 0, 'B_Gas_engine_generators_offshore_Power_generation_power', 0, -1, -1);
CREATE TABLE B_Gas_engine_generators_offshore_Power_generation (LookUpRowID INT, [B_Gas_engine_generators_offshore_Power_generation_power] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO B_Gas_engine_generators_offshore_Power_generation VALUES
(1, 1, 0, NULL, NULL, NULL),
(2, 1, 0, NULL, NULL, NULL);
CREATE TABLE Capital_Equipment_ReportMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO Capital_Equipment_ReportMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100547, 'E_Multi_phase_meter_is_selected', 'E_Multi_phase_meter_is_selected', 35000, 17160, 3, 0, 'E_Multi_phase_meter_is_selected', 0, -1, -1);
CREATE TABLE Capital_Equipment_Report (LookUpRowID INT, [E_Multi_phase_meter_is_selected] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO Capital_Equipment_Report VALUES
(1, 1, 0, NULL, NULL, NULL),
(2, 1, 0, NULL, NULL, NULL);
CREATE TABLE CostCraneVesselMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO CostCraneVesselMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(101157, 'CostCraneVessel', 'CostCraneVessel', 13000, 4010, 3, 0, 'CostCraneVessel', 0, -1, -1),
(101158, 'CostCraneDayRate', 'CostCraneDayRate', 24000, 6030, 3, -1, 'CostCraneDayRate', 0, -1, -1);
CREATE TABLE CostCraneVessel (LookUpRowID INT, [CostCraneVessel] DOUBLE, [CostCraneDayRate] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO CostCraneVessel VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE CostDatabaseLookupTableHippsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO CostDatabaseLookupTableHippsMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(2634, 'CostDatabaseLookupTableHippsPressureColumn', 'CostDatabaseLookupTableHippsPressureColumn', 18000, 9060, 3, 0, 'CostDatabaseLookupTableHippsPressureColumn', 0, -1, -1),
(2635, 'CostDatabaseLookupTableHippsUnitRateColumn', 'CostDatabaseLookupTableHippsUnitRateColumn', 0, 0, 3, -1, 'CostDatabaseLookupTableHippsUnitRateColumn', 0, -1, -1);
CREATE TABLE CostDatabaseLookupTableHipps (LookUpRowID INT, [CostDatabaseLookupTableHippsPressureColumn] DOUBLE, [CostDatabaseLookupTableHippsUnitRateColumn] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO CostDatabaseLookupTableHipps VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE CostDatabaseLookupTableSubseaDistributionUnitConnectorScaleMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO CostDatabaseLookupTableSubseaDistributionUnitConnectorScaleMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(322, 'CostDatabaseLookupTableSubseaDistributionUnitConnectorScaleConnectorCount', 'CostDatabaseLookupTableSubseaDistributionUnitConnectorScaleConnectorCount', 0, 0, 3, 0, 'CostDatabaseLookupTableSubseaDistributionUnitConnectorScaleConnectorCount', 0, -1, -1),
(323, 'CostDatabaseLookupTableSubseaDistributionUnitConnectorScaleImport', 'CostDatabaseLookupTableSubseaDistributionUnitConnectorScaleImport', 0, 0, 3, -1, 'CostDatabaseLookupTableSubseaDistributionUnitConnectorScaleImport', 0, -1, -1);
CREATE TABLE CostDatabaseLookupTableSubseaDistributionUnitConnectorScale (LookUpRowID INT, [CostDatabaseLookupTableSubseaDistributionUnitConnectorScaleConnectorCount] DOUBLE, [CostDatabaseLookupTableSubseaDistributionUnitConnectorScaleImport] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO CostDatabaseLookupTableSubseaDistributionUnitConnectorScale VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE CostJ5BargeSpreadStdMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO CostJ5BargeSpreadStdMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(362, 'CostJ5BargeSpreadLong', 'CostJ5BargeSpreadLong', 22000, 6030, 3, -1, 'CostJ5BargeSpreadLong', 0, -1, -1),
(363, 'CostJ5BargeSpreadStd', 'CostJ5BargeSpreadStd', 13000, 4010, 3, 0, 'CostJ5BargeSpreadStd', 0, -1, -1);
CREATE TABLE CostJ5BargeSpreadStd (LookUpRowID INT, [CostJ5BargeSpreadLong] DOUBLE, [CostJ5BargeSpreadStd] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO CostJ5BargeSpreadStd VALUES
(1, 1, 0, 0, NULL, NULL, NULL),
(2, 1, 1000000, 0, NULL, NULL, NULL);
CREATE TABLE CostJ5BargeTransSpreadTowingMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO CostJ5BargeTransSpreadTowingMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(366, 'CostJ5BargeTransSpreadTow', 'CostJ5BargeTransSpreadTow', 22000, 6030, 3, -1, 'CostJ5BargeTransSpreadTow', 0, -1, -1),
(367, 'CostJ5BargeTransSpreadTowing', 'CostJ5BargeTransSpreadTowing', 13000, 4010, 3, 0, 'CostJ5BargeTransSpreadTowing', 0, -1, -1);
CREATE TABLE CostJ5BargeTransSpreadTowing (LookUpRowID INT, [CostJ5BargeTransSpreadTow] DOUBLE, [CostJ5BargeTransSpreadTowing] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO CostJ5BargeTransSpreadTowing VALUES
(1, 1, 0, 0, NULL, NULL, NULL),
(2, 1, 1000000, 0, NULL, NULL, NULL);
CREATE TABLE CostJ5RigCostMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO CostJ5RigCostMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(382, 'CostJ5RigCost', 'CostJ5RigCost', 13000, 4010, 3, 0, 'CostJ5RigCost', 0, -1, -1),
(383, 'CostJ5RigCostRate', 'CostJ5RigCostRate', 22000, 6030, 3, -1, 'CostJ5RigCostRate', 0, -1, -1);
CREATE TABLE CostJ5RigCost (LookUpRowID INT, [CostJ5RigCost] DOUBLE, [CostJ5RigCostRate] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO CostJ5RigCost VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE CostLngTank36NiMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO CostLngTank36NiMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100786, 'CostLngTank9Ni01_MinTotalVolumeCubicMeters', 'CostLngTank9Ni01_MinTotalVolumeCubicMeters', 9000, 16000, 3, 0, 'CostLngTank9Ni01_MinTotalVolumeCubicMeters', 0, -1, -1),
(100787, 'CostLngTank9Ni31_MaxTotalVolumeCubicMeters', 'CostLngTank9Ni31_MaxTotalVolumeCubicMeters', 0, 0, 3, -1, 'CostLngTank9Ni31_MaxTotalVolumeCubicMeters', 0, -1, -1),
(100788, 'CostLngTank36Ni01_MinTotalVolumeCubicMeters', 'CostLngTank36Ni01_MinTotalVolumeCubicMeters', 9000, 16000, 3, 0, 'CostLngTank36Ni01_MinTotalVolumeCubicMeters', 0, -1, -1),
(100789, 'CostLngTank36Ni31_MaxTotalVolumeCubicMeters', 'CostLngTank36Ni31_MaxTotalVolumeCubicMeters', 0, 0, 3, -1, 'CostLngTank36Ni31_MaxTotalVolumeCubicMeters', 0, -1, -1),
(100790, 'CostLngTank3GMembranePrestressed01_MinTotalVolumeCubicMeters', 'CostLngTank3GMembranePrestressed01_MinTotalVolumeCubicMeters', 9000, 16000, 3, 0, 'CostLngTank3GMembranePrestressed01_MinTotalVolumeCubicMeters', 0, -1, -1),
(100791, 'CostLngTank3GMembranePrestressed31_MaxTotalVolumeCubicMeters', 'CostLngTank3GMembranePrestressed31_MaxTotalVolumeCubicMeters', 0, 0, 3, -1, 'CostLngTank3GMembranePrestressed31_MaxTotalVolumeCubicMeters', 0, -1, -1),
(100792, 'CostLngTank3GMembraneSelfSupporting01_MinTotalVolumeCubicMeters', 'CostLngTank3GMembraneSelfSupporting01_MinTotalVolumeCubicMeters', 9000, 16000, 3, 0, 'CostLngTank3GMembraneSelfSupporting01_MinTotalVolumeCubicMeters', 0, -1, -1),
(100793, 'CostLngTank3GMembraneSelfSupporting31_MaxTotalVolumeCubicMeters', 'CostLngTank3GMembraneSelfSupporting31_MaxTotalVolumeCubicMeters', 0, 0, 3, -1, 'CostLngTank3GMembraneSelfSupporting31_MaxTotalVolumeCubicMeters', 0, -1, -1),
(10001201, 'minTotalVolume_10001201_Unitless', 'minTotalVolume_10001201_Unitless', 9000, 16000, 3, 0, 'minTotalVolume_10001201_Unitless', 0, -1, -1),
(10001231, 'Column10001231', 'Column10001231', 9000, 16000, 3, -1, 'Column10001231', 0, -1, -1);
CREATE TABLE CostLngTank36Ni (LookUpRowID INT, [CostLngTank9Ni01_MinTotalVolumeCubicMeters] DOUBLE, [CostLngTank9Ni31_MaxTotalVolumeCubicMeters] DOUBLE, [CostLngTank36Ni01_MinTotalVolumeCubicMeters] DOUBLE, [CostLngTank36Ni31_MaxTotalVolumeCubicMeters] DOUBLE, [CostLngTank3GMembranePrestressed01_MinTotalVolumeCubicMeters] DOUBLE, [CostLngTank3GMembranePrestressed31_MaxTotalVolumeCubicMeters] DOUBLE, [CostLngTank3GMembraneSelfSupporting01_MinTotalVolumeCubicMeters] DOUBLE, [CostLngTank3GMembraneSelfSupporting31_MaxTotalVolumeCubicMeters] DOUBLE, [minTotalVolume_10001201_Unitless] DOUBLE, [Column10001231] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO CostLngTank36Ni VALUES
(1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE CostLngTank3GMembranePrestressedMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO CostLngTank3GMembranePrestressedMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100786, 'CostLngTank9Ni01_MinTotalVolumeCubicMeters', 'CostLngTank9Ni01_MinTotalVolumeCubicMeters', 9000, 16000, 3, 0, 'CostLngTank9Ni01_MinTotalVolumeCubicMeters', 0, -1, -1),
(100787, 'CostLngTank9Ni31_MaxTotalVolumeCubicMeters', 'CostLngTank9Ni31_MaxTotalVolumeCubicMeters', 0, 0, 3, -1, 'CostLngTank9Ni31_MaxTotalVolumeCubicMeters', 0, -1, -1),
(100788, 'CostLngTank36Ni01_MinTotalVolumeCubicMeters', 'CostLngTank36Ni01_MinTotalVolumeCubicMeters', 9000, 16000, 3, 0, 'CostLngTank36Ni01_MinTotalVolumeCubicMeters', 0, -1, -1),
(100789, 'CostLngTank36Ni31_MaxTotalVolumeCubicMeters', 'CostLngTank36Ni31_MaxTotalVolumeCubicMeters', 0, 0, 3, -1, 'CostLngTank36Ni31_MaxTotalVolumeCubicMeters', 0, -1, -1),
(100790, 'CostLngTank3GMembranePrestressed01_MinTotalVolumeCubicMeters', 'CostLngTank3GMembranePrestressed01_MinTotalVolumeCubicMeters', 9000, 16000, 3, 0, 'CostLngTank3GMembranePrestressed01_MinTotalVolumeCubicMeters', 0, -1, -1),
(100791, 'CostLngTank3GMembranePrestressed31_MaxTotalVolumeCubicMeters', 'CostLngTank3GMembranePrestressed31_MaxTotalVolumeCubicMeters', 0, 0, 3, -1, 'CostLngTank3GMembranePrestressed31_MaxTotalVolumeCubicMeters', 0, -1, -1),
(100792, 'CostLngTank3GMembraneSelfSupporting01_MinTotalVolumeCubicMeters', 'CostLngTank3GMembraneSelfSupporting01_MinTotalVolumeCubicMeters', 9000, 16000, 3, 0, 'CostLngTank3GMembraneSelfSupporting01_MinTotalVolumeCubicMeters', 0, -1, -1),
(100793, 'CostLngTank3GMembraneSelfSupporting31_MaxTotalVolumeCubicMeters', 'CostLngTank3GMembraneSelfSupporting31_MaxTotalVolumeCubicMeters', 0, 0, 3, -1, 'CostLngTank3GMembraneSelfSupporting31_MaxTotalVolumeCubicMeters', 0, -1, -1),
(10001201, 'minTotalVolume_10001201_Unitless', 'minTotalVolume_10001201_Unitless', 9000, 16000, 3, 0, 'minTotalVolume_10001201_Unitless', 0, -1, -1),
(10001231, 'Column10001231', 'Column10001231', 9000, 16000, 3, -1, 'Column10001231', 0, -1, -1);
CREATE TABLE CostLngTank3GMembranePrestressed (LookUpRowID INT, [CostLngTank9Ni01_MinTotalVolumeCubicMeters] DOUBLE, [CostLngTank9Ni31_MaxTotalVolumeCubicMeters] DOUBLE, [CostLngTank36Ni01_MinTotalVolumeCubicMeters] DOUBLE, [CostLngTank36Ni31_MaxTotalVolumeCubicMeters] DOUBLE, [CostLngTank3GMembranePrestressed01_MinTotalVolumeCubicMeters] DOUBLE, [CostLngTank3GMembranePrestressed31_MaxTotalVolumeCubicMeters] DOUBLE, [CostLngTank3GMembraneSelfSupporting01_MinTotalVolumeCubicMeters] DOUBLE, [CostLngTank3GMembraneSelfSupporting31_MaxTotalVolumeCubicMeters] DOUBLE, [minTotalVolume_10001201_Unitless] DOUBLE, [Column10001231] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO CostLngTank3GMembranePrestressed VALUES
(1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE CostLngTank3GMembraneSelfSupportingMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO CostLngTank3GMembraneSelfSupportingMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100786, 'CostLngTank9Ni01_MinTotalVolumeCubicMeters', 'CostLngTank9Ni01_MinTotalVolumeCubicMeters', 9000, 16000, 3, 0, 'CostLngTank9Ni01_MinTotalVolumeCubicMeters', 0, -1, -1),
(100787, 'CostLngTank9Ni31_MaxTotalVolumeCubicMeters', 'CostLngTank9Ni31_MaxTotalVolumeCubicMeters', 0, 0, 3, -1, 'CostLngTank9Ni31_MaxTotalVolumeCubicMeters', 0, -1, -1),
(100788, 'CostLngTank36Ni01_MinTotalVolumeCubicMeters', 'CostLngTank36Ni01_MinTotalVolumeCubicMeters', 9000, 16000, 3, 0, 'CostLngTank36Ni01_MinTotalVolumeCubicMeters', 0, -1, -1),
(100789, 'CostLngTank36Ni31_MaxTotalVolumeCubicMeters', 'CostLngTank36Ni31_MaxTotalVolumeCubicMeters', 0, 0, 3, -1, 'CostLngTank36Ni31_MaxTotalVolumeCubicMeters', 0, -1, -1),
(100790, 'CostLngTank3GMembranePrestressed01_MinTotalVolumeCubicMeters', 'CostLngTank3GMembranePrestressed01_MinTotalVolumeCubicMeters', 9000, 16000, 3, 0, 'CostLngTank3GMembranePrestressed01_MinTotalVolumeCubicMeters', 0, -1, -1),
(100791, 'CostLngTank3GMembranePrestressed31_MaxTotalVolumeCubicMeters', 'CostLngTank3GMembranePrestressed31_MaxTotalVolumeCubicMeters', 0, 0, 3, -1, 'CostLngTank3GMembranePrestressed31_MaxTotalVolumeCubicMeters', 0, -1, -1),
(100792, 'CostLngTank3GMembraneSelfSupporting01_MinTotalVolumeCubicMeters', 'CostLngTank3GMembraneSelfSupporting01_MinTotalVolumeCubicMeters', 9000, 16000, 3, 0, 'CostLngTank3GMembraneSelfSupporting01_MinTotalVolumeCubicMeters', 0, -1, -1),
(100793, 'CostLngTank3GMembraneSelfSupporting31_MaxTotalVolumeCubicMeters', 'CostLngTank3GMembraneSelfSupporting31_MaxTotalVolumeCubicMeters', 0, 0, 3, -1, 'CostLngTank3GMembraneSelfSupporting31_MaxTotalVolumeCubicMeters', 0, -1, -1),
(10001201, 'minTotalVolume_10001201_Unitless', 'minTotalVolume_10001201_Unitless', 9000, 16000, 3, 0, 'minTotalVolume_10001201_Unitless', 0, -1, -1),
(10001231, 'Column10001231', 'Column10001231', 9000, 16000, 3, -1, 'Column10001231', 0, -1, -1);
CREATE TABLE CostLngTank3GMembraneSelfSupporting (LookUpRowID INT, [CostLngTank9Ni01_MinTotalVolumeCubicMeters] DOUBLE, [CostLngTank9Ni31_MaxTotalVolumeCubicMeters] DOUBLE, [CostLngTank36Ni01_MinTotalVolumeCubicMeters] DOUBLE, [CostLngTank36Ni31_MaxTotalVolumeCubicMeters] DOUBLE, [CostLngTank3GMembranePrestressed01_MinTotalVolumeCubicMeters] DOUBLE, [CostLngTank3GMembranePrestressed31_MaxTotalVolumeCubicMeters] DOUBLE, [CostLngTank3GMembraneSelfSupporting01_MinTotalVolumeCubicMeters] DOUBLE, [CostLngTank3GMembraneSelfSupporting31_MaxTotalVolumeCubicMeters] DOUBLE, [minTotalVolume_10001201_Unitless] DOUBLE, [Column10001231] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO CostLngTank3GMembraneSelfSupporting VALUES
(1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE CostLngTank9NiMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO CostLngTank9NiMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100786, 'CostLngTank9Ni01_MinTotalVolumeCubicMeters', 'CostLngTank9Ni01_MinTotalVolumeCubicMeters', 9000, 16000, 3, 0, 'CostLngTank9Ni01_MinTotalVolumeCubicMeters', 0, -1, -1),
(100787, 'CostLngTank9Ni31_MaxTotalVolumeCubicMeters', 'CostLngTank9Ni31_MaxTotalVolumeCubicMeters', 0, 0, 3, -1, 'CostLngTank9Ni31_MaxTotalVolumeCubicMeters', 0, -1, -1),
(100788, 'CostLngTank36Ni01_MinTotalVolumeCubicMeters', 'CostLngTank36Ni01_MinTotalVolumeCubicMeters', 9000, 16000, 3, 0, 'CostLngTank36Ni01_MinTotalVolumeCubicMeters', 0, -1, -1),
(100789, 'CostLngTank36Ni31_MaxTotalVolumeCubicMeters', 'CostLngTank36Ni31_MaxTotalVolumeCubicMeters', 0, 0, 3, -1, 'CostLngTank36Ni31_MaxTotalVolumeCubicMeters', 0, -1, -1),
(100790, 'CostLngTank3GMembranePrestressed01_MinTotalVolumeCubicMeters', 'CostLngTank3GMembranePrestressed01_MinTotalVolumeCubicMeters', 9000, 16000, 3, 0, 'CostLngTank3GMembranePrestressed01_MinTotalVolumeCubicMeters', 0, -1, -1),
(100791, 'CostLngTank3GMembranePrestressed31_MaxTotalVolumeCubicMeters', 'CostLngTank3GMembranePrestressed31_MaxTotalVolumeCubicMeters', 0, 0, 3, -1, 'CostLngTank3GMembranePrestressed31_MaxTotalVolumeCubicMeters', 0, -1, -1),
(100792, 'CostLngTank3GMembraneSelfSupporting01_MinTotalVolumeCubicMeters', 'CostLngTank3GMembraneSelfSupporting01_MinTotalVolumeCubicMeters', 9000, 16000, 3, 0, 'CostLngTank3GMembraneSelfSupporting01_MinTotalVolumeCubicMeters', 0, -1, -1),
(100793, 'CostLngTank3GMembraneSelfSupporting31_MaxTotalVolumeCubicMeters', 'CostLngTank3GMembraneSelfSupporting31_MaxTotalVolumeCubicMeters', 0, 0, 3, -1, 'CostLngTank3GMembraneSelfSupporting31_MaxTotalVolumeCubicMeters', 0, -1, -1),
(10001201, 'minTotalVolume_10001201_Unitless', 'minTotalVolume_10001201_Unitless', 9000, 16000, 3, 0, 'minTotalVolume_10001201_Unitless', 0, -1, -1),
(10001231, 'Column10001231', 'Column10001231', 9000, 16000, 3, -1, 'Column10001231', 0, -1, -1);
CREATE TABLE CostLngTank9Ni (LookUpRowID INT, [CostLngTank9Ni01_MinTotalVolumeCubicMeters] DOUBLE, [CostLngTank9Ni31_MaxTotalVolumeCubicMeters] DOUBLE, [CostLngTank36Ni01_MinTotalVolumeCubicMeters] DOUBLE, [CostLngTank36Ni31_MaxTotalVolumeCubicMeters] DOUBLE, [CostLngTank3GMembranePrestressed01_MinTotalVolumeCubicMeters] DOUBLE, [CostLngTank3GMembranePrestressed31_MaxTotalVolumeCubicMeters] DOUBLE, [CostLngTank3GMembraneSelfSupporting01_MinTotalVolumeCubicMeters] DOUBLE, [CostLngTank3GMembraneSelfSupporting31_MaxTotalVolumeCubicMeters] DOUBLE, [minTotalVolume_10001201_Unitless] DOUBLE, [Column10001231] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO CostLngTank9Ni VALUES
(1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE CostTransportVesselMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO CostTransportVesselMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(101159, 'CostTransportVessel', 'CostTransportVessel', 13000, 4010, 3, 0, 'CostTransportVessel', 0, -1, -1),
(101160, 'CostTransportDayRate', 'CostTransportDayRate', 24000, 6030, 3, -1, 'CostTransportDayRate', 0, -1, -1);
CREATE TABLE CostTransportVessel (LookUpRowID INT, [CostTransportVessel] DOUBLE, [CostTransportDayRate] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO CostTransportVessel VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE D_Microturbines_offshore_Power_generationMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO D_Microturbines_offshore_Power_generationMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(101018, 'D_Microturbines_offshore_Power_generation_power', 'D_Microturbines_offshore_Power_generation_power', 15000, 7020, 3, 0, 'D_Microturbines_offshore_Power_generation_power', 0, -1, -1);
CREATE TABLE D_Microturbines_offshore_Power_generation (LookUpRowID INT, [D_Microturbines_offshore_Power_generation_power] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO D_Microturbines_offshore_Power_generation VALUES
(1, 1, 0, NULL, NULL, NULL),
(2, 1, 0, NULL, NULL, NULL);
CREATE TABLE D_Power_generation_rate_per_l_powerMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO D_Power_generation_rate_per_l_powerMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(101023, 'D_Power_generation_rate_per_l_power', 'D_Power_generation_rate_per_l_power', 15000, 7020, 3, 0, 'D_Power_generation_rate_per_l_power', 0, -1, -1),
(101024, 'D_Power_generation_rate_per_l_area', 'D_Power_generation_rate_per_l_area', 6000, 2000, 3, 0, 'D_Power_generation_rate_per_l_area', 0, -1, -1),
(101025, 'D_Power_generation_rate_per_l_weight', 'D_Power_generation_rate_per_l_weight', 13000, 4010, 3, 0, 'D_Power_generation_rate_per_l_weight', 0, -1, -1),
(101026, 'D_Power_generation_rate_per_l_costs', 'D_Power_generation_rate_per_l_costs', 0, 0, 3, -1, 'D_Power_generation_rate_per_l_costs', 0, -1, -1);
CREATE TABLE D_Power_generation_rate_per_l_power (LookUpRowID INT, [D_Power_generation_rate_per_l_power] DOUBLE, [D_Power_generation_rate_per_l_area] DOUBLE, [D_Power_generation_rate_per_l_weight] DOUBLE, [D_Power_generation_rate_per_l_costs] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO D_Power_generation_rate_per_l_power VALUES
(1, 0, 1, 1, 500000, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 500000, 0, NULL, NULL, NULL);
CREATE TABLE D_Power_generation_record_of_cost_estimates_from_previous_projectsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO D_Power_generation_record_of_cost_estimates_from_previous_projectsMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(101020, 'D_Power_generation_rate_per_k_power', 'D_Power_generation_rate_per_k_power', 15000, 7020, 3, 0, 'D_Power_generation_rate_per_k_power', 0, -1, -1);
CREATE TABLE D_Power_generation_record_of_cost_estimates_from_previous_projects (LookUpRowID INT, [D_Power_generation_rate_per_k_power] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO D_Power_generation_record_of_cost_estimates_from_previous_projects VALUES
(1, 1, 0, NULL, NULL, NULL),
(2, 1, 0, NULL, NULL, NULL);
CREATE TABLE DataItem5051Meta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO DataItem5051Meta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(5071, 'Column5071', 'Column5071', 35000, 17160, 3, 0, 'Column5071', 0, -1, -1),
(5081, '_UnitCostLowPColumn_5081', '_UnitCostLowPColumn_5081', 0, 0, 3, -1, '_UnitCostLowPColumn_5081', 0, -1, -1),
(5091, '_UnitCostHighPColumn_5091', '_UnitCostHighPColumn_5091', 0, 0, 3, -1, '_UnitCostHighPColumn_5091', 0, -1, -1),
(511311, '_LiquidFlowRateColumn_511311', '_LiquidFlowRateColumn_511311', 35000, 17160, 3, 0, '_LiquidFlowRateColumn_511311', 0, -1, -1),
(511321, '_UnitCost3000psig', '_UnitCost3000psig', 0, 0, 3, -1, '_UnitCost3000psig', 0, -1, -1),
(511331, '_UnitCost5000psig', '_UnitCost5000psig', 0, 0, 3, -1, '_UnitCost5000psig', 0, -1, -1),
(511341, '_UnitCost10000psig', '_UnitCost10000psig', 0, 0, 3, -1, '_UnitCost10000psig', 0, -1, -1),
(511351, '_UnitCost15000psig', '_UnitCost15000psig', 0, 0, 3, -1, '_UnitCost15000psig', 0, -1, -1),
(9605931, '_LiquidFlowRateColumn_9605931', '_LiquidFlowRateColumn_9605931', 35000, 17160, 3, 0, '_LiquidFlowRateColumn_9605931', 0, -1, -1),
(9605951, '_UnitCostLowPColumn_9605951', '_UnitCostLowPColumn_9605951', 0, 0, 3, -1, '_UnitCostLowPColumn_9605951', 0, -1, -1),
(9605971, '_UnitCostHighPColumn_9605971', '_UnitCostHighPColumn_9605971', 0, 0, 3, -1, '_UnitCostHighPColumn_9605971', 0, -1, -1);
CREATE TABLE DataItem5051 (LookUpRowID INT, [Column5071] DOUBLE, [_UnitCostLowPColumn_5081] DOUBLE, [_UnitCostHighPColumn_5091] DOUBLE, [_LiquidFlowRateColumn_511311] DOUBLE, [_UnitCost3000psig] DOUBLE, [_UnitCost5000psig] DOUBLE, [_UnitCost10000psig] DOUBLE, [_UnitCost15000psig] DOUBLE, [_LiquidFlowRateColumn_9605931] DOUBLE, [_UnitCostLowPColumn_9605951] DOUBLE, [_UnitCostHighPColumn_9605971] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO DataItem5051 VALUES
(1, 0, 1, 1, 0, 1, 1, 1, 1, 0, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1000000, 1, 1, 1, 1, 1000000, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE DataItem511311Meta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO DataItem511311Meta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(5071, '_LiquidFlowRateColumn_5071', '_LiquidFlowRateColumn_5071', 35000, 17160, 3, 0, '_LiquidFlowRateColumn_5071', 0, -1, -1),
(5081, '_UnitCostLowPColumn_5081', '_UnitCostLowPColumn_5081', 0, 0, 3, -1, '_UnitCostLowPColumn_5081', 0, -1, -1),
(5091, '_UnitCostHighPColumn_5091', '_UnitCostHighPColumn_5091', 0, 0, 3, -1, '_UnitCostHighPColumn_5091', 0, -1, -1),
(511311, '_LiquidFlowRateColumn_511311', '_LiquidFlowRateColumn_511311', 35000, 17160, 3, 0, '_LiquidFlowRateColumn_511311', 0, -1, -1),
(511321, '_UnitCost3000psig', '_UnitCost3000psig', 0, 0, 3, -1, '_UnitCost3000psig', 0, -1, -1),
(511331, '_UnitCost5000psig', '_UnitCost5000psig', 0, 0, 3, -1, '_UnitCost5000psig', 0, -1, -1),
(511341, '_UnitCost10000psig', '_UnitCost10000psig', 0, 0, 3, -1, '_UnitCost10000psig', 0, -1, -1),
(511351, '_UnitCost15000psig', '_UnitCost15000psig', 0, 0, 3, -1, '_UnitCost15000psig', 0, -1, -1),
(9605931, '_LiquidFlowRateColumn_9605931', '_LiquidFlowRateColumn_9605931', 35000, 17160, 3, 0, '_LiquidFlowRateColumn_9605931', 0, -1, -1),
(9605951, '_UnitCostLowPColumn_9605951', '_UnitCostLowPColumn_9605951', 0, 0, 3, -1, '_UnitCostLowPColumn_9605951', 0, -1, -1),
(9605971, '_UnitCostHighPColumn_9605971', '_UnitCostHighPColumn_9605971', 0, 0, 3, -1, '_UnitCostHighPColumn_9605971', 0, -1, -1);
CREATE TABLE DataItem511311 (LookUpRowID INT, [_LiquidFlowRateColumn_5071] DOUBLE, [_UnitCostLowPColumn_5081] DOUBLE, [_UnitCostHighPColumn_5091] DOUBLE, [_LiquidFlowRateColumn_511311] DOUBLE, [_UnitCost3000psig] DOUBLE, [_UnitCost5000psig] DOUBLE, [_UnitCost10000psig] DOUBLE, [_UnitCost15000psig] DOUBLE, [_LiquidFlowRateColumn_9605931] DOUBLE, [_UnitCostLowPColumn_9605951] DOUBLE, [_UnitCostHighPColumn_9605971] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO DataItem511311 VALUES
(1, 0, 1, 1, 0, 1, 1, 1, 1, 0, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1000000, 1, 1, 1, 1, 1000000, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE DataItem7100401Meta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO DataItem7100401Meta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(7100401, 'Column7100401', 'Column7100401', 1000, 1070, 3, 0, 'Column7100401', 0, -1, -1),
(7100431, 'Column7100431', 'Column7100431', 0, 0, 3, 0, 'Column7100431', 0, -1, -1);
CREATE TABLE DataItem7100401 (LookUpRowID INT, [Column7100401] DOUBLE, [Column7100431] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO DataItem7100401 VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE DataItem900090Meta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO DataItem900090Meta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(900095, 'massColumn_900095', 'massColumn_900095', 13000, 4010, 3, 0, 'massColumn_900095', 0, -1, -1),
(900096, 'dayRateColumn_900096', 'dayRateColumn_900096', 22000, 6030, 3, -1, 'dayRateColumn_900096', 0, -1, -1),
(900125, 'massColumn_900125', 'massColumn_900125', 13000, 4010, 3, 0, 'massColumn_900125', 0, -1, -1),
(900126, 'dayRateColumn_900126', 'dayRateColumn_900126', 22000, 6030, 3, 0, 'dayRateColumn_900126', 0, -1, -1);
CREATE TABLE DataItem900090 (LookUpRowID INT, [massColumn_900095] DOUBLE, [dayRateColumn_900096] DOUBLE, [massColumn_900125] DOUBLE, [dayRateColumn_900126] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO DataItem900090 VALUES
(1, 0, 400000, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 400000, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE DataItem900120Meta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO DataItem900120Meta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(900095, 'massColumn_900095', 'massColumn_900095', 13000, 4010, 3, 0, 'massColumn_900095', 0, -1, -1),
(900096, 'dayRateColumn_900096', 'dayRateColumn_900096', 22000, 6030, 3, 0, 'dayRateColumn_900096', 0, -1, -1),
(900125, 'massColumn_900125', 'massColumn_900125', 13000, 4010, 3, 0, 'massColumn_900125', 0, -1, -1),
(900126, 'dayRateColumn_900126', 'dayRateColumn_900126', 22000, 6030, 3, -1, 'dayRateColumn_900126', 0, -1, -1);
CREATE TABLE DataItem900120 (LookUpRowID INT, [massColumn_900095] DOUBLE, [dayRateColumn_900096] DOUBLE, [massColumn_900125] DOUBLE, [dayRateColumn_900126] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO DataItem900120 VALUES
(1, 0, 1, 0, 30000, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1000000, 30000, 0, NULL, NULL, NULL);
CREATE TABLE DataItem9605901Meta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO DataItem9605901Meta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(5071, '_LiquidFlowRateColumn_5071', '_LiquidFlowRateColumn_5071', 35000, 17160, 3, 0, '_LiquidFlowRateColumn_5071', 0, -1, -1),
(5081, '_UnitCostLowPColumn_5081', '_UnitCostLowPColumn_5081', 0, 0, 3, -1, '_UnitCostLowPColumn_5081', 0, -1, -1),
(5091, '_UnitCostHighPColumn_5091', '_UnitCostHighPColumn_5091', 0, 0, 3, -1, '_UnitCostHighPColumn_5091', 0, -1, -1),
(511311, '_LiquidFlowRateColumn_511311', '_LiquidFlowRateColumn_511311', 35000, 17160, 3, 0, '_LiquidFlowRateColumn_511311', 0, -1, -1),
(511321, '_UnitCost3000psig', '_UnitCost3000psig', 0, 0, 3, -1, '_UnitCost3000psig', 0, -1, -1),
(511331, '_UnitCost5000psig', '_UnitCost5000psig', 0, 0, 3, -1, '_UnitCost5000psig', 0, -1, -1),
(511341, '_UnitCost10000psig', '_UnitCost10000psig', 0, 0, 3, -1, '_UnitCost10000psig', 0, -1, -1),
(511351, '_UnitCost15000psig', '_UnitCost15000psig', 0, 0, 3, -1, '_UnitCost15000psig', 0, -1, -1),
(9605931, 'Column9605931', 'Column9605931', 35000, 17160, 3, 0, 'Column9605931', 0, -1, -1),
(9605951, '_UnitCostLowPColumn_9605951', '_UnitCostLowPColumn_9605951', 0, 0, 3, -1, '_UnitCostLowPColumn_9605951', 0, -1, -1),
(9605971, '_UnitCostHighPColumn_9605971', '_UnitCostHighPColumn_9605971', 0, 0, 3, -1, '_UnitCostHighPColumn_9605971', 0, -1, -1);
CREATE TABLE DataItem9605901 (LookUpRowID INT, [_LiquidFlowRateColumn_5071] DOUBLE, [_UnitCostLowPColumn_5081] DOUBLE, [_UnitCostHighPColumn_5091] DOUBLE, [_LiquidFlowRateColumn_511311] DOUBLE, [_UnitCost3000psig] DOUBLE, [_UnitCost5000psig] DOUBLE, [_UnitCost10000psig] DOUBLE, [_UnitCost15000psig] DOUBLE, [Column9605931] DOUBLE, [_UnitCostLowPColumn_9605951] DOUBLE, [_UnitCostHighPColumn_9605971] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO DataItem9605901 VALUES
(1, 0, 1, 1, 0, 1, 1, 1, 1, 0, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1000000, 1, 1, 1, 1, 1000000, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE FaultTolerantTurbineMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO FaultTolerantTurbineMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(102403, 'ID', 'ID', 0, 0, 3, 0, 'ID', 0, -1, -1),
(102404, 'Name', 'Name', 0, 0, 3, 0, 'Name', 0, -1, -1),
(102405, 'Power', 'Power', 15000, 7020, 2, 0, 'Power', 0, -1, -1),
(102427, 'GeneratorSetArea', 'GeneratorSetArea', 6000, 2000, 3, 0, 'GeneratorSetArea', 0, -1, -1),
(102428, 'GeneratorSetCost', 'GeneratorSetCost', 0, 0, 3, -1, 'GeneratorSetCost', 0, -1, -1),
(102429, 'GeneratorSetWeight', 'GeneratorSetWeight', 13000, 4010, 3, 0, 'GeneratorSetWeight', 0, -1, -1);
CREATE TABLE FaultTolerantTurbine (LookUpRowID INT, [ID] DOUBLE, [Name] TEXT, [Power] DOUBLE, [GeneratorSetArea] DOUBLE, [GeneratorSetCost] DOUBLE, [GeneratorSetWeight] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO FaultTolerantTurbine VALUES
(1, 0, 'row1', 0, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 'row2', 1000000, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE FaultTolerantTurbineMechanicalDriveMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO FaultTolerantTurbineMechanicalDriveMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(102415, 'ID', 'ID', 0, 0, 3, 0, 'ID', 0, -1, -1),
(102416, 'Name', 'Name', 0, 0, 3, 0, 'Name', 0, -1, -1),
(102417, 'Power', 'Power', 15000, 7020, 2, 0, 'Power', 0, -1, -1),
(102418, 'TurbineArea', 'TurbineArea', 6000, 2000, 3, 0, 'TurbineArea', 0, -1, -1),
(102419, 'TurbineCost', 'TurbineCost', 0, 0, 3, -1, 'TurbineCost', 0, -1, -1),
(102420, 'TurbineWeight', 'TurbineWeight', 13000, 4000, 3, 0, 'TurbineWeight', 0, -1, -1),
(102421, 'CompressorSetArea', 'CompressorSetArea', 6000, 2000, 3, 0, 'CompressorSetArea', 0, -1, -1),
(102422, 'CompressorSetCost', 'CompressorSetCost', 0, 0, 3, -1, 'CompressorSetCost', 0, -1, -1),
(102423, 'CompressorSetWeight', 'CompressorSetWeight', 13000, 4010, 3, 0, 'CompressorSetWeight', 0, -1, -1);
CREATE TABLE FaultTolerantTurbineMechanicalDrive (LookUpRowID INT, [ID] DOUBLE, [Name] TEXT, [Power] DOUBLE, [TurbineArea] DOUBLE, [TurbineCost] DOUBLE, [TurbineWeight] DOUBLE, [CompressorSetArea] DOUBLE, [CompressorSetCost] DOUBLE, [CompressorSetWeight] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO FaultTolerantTurbineMechanicalDrive VALUES
(1, 0, 'row1', 0, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 'row2', 1000000, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE OnshoreInsulationWetFoamMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO OnshoreInsulationWetFoamMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(1233, 'OffshoreInsulationWetFoam', 'OffshoreInsulationWetFoam', 1000, 1070, 3, 0, 'OffshoreInsulationWetFoam', 0, -1, -1),
(1307, 'OnshoreInsulationWetFoam', 'OnshoreInsulationWetFoam', 1000, 1070, 3, 0, 'OnshoreInsulationWetFoam', 0, -1, -1);
CREATE TABLE OnshoreInsulationWetFoam (LookUpRowID INT, [OffshoreInsulationWetFoam] DOUBLE, [OnshoreInsulationWetFoam] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO OnshoreInsulationWetFoam VALUES
(1, 0, 0, 0, NULL, NULL, NULL),
(2, 1000000, 1000000, 0, NULL, NULL, NULL);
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
CREATE TABLE PnPowerGeneratorModelMassMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO PnPowerGeneratorModelMassMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(101035, 'iPnPowerGeneratorModel', 'iPnPowerGeneratorModel', 15000, 7020, 3, 0, 'iPnPowerGeneratorModel', 0, -1, -1),
(101036, 'iPnPowerGeneratorWeights', 'iPnPowerGeneratorWeights', 13000, 4010, 3, 0, 'iPnPowerGeneratorWeights', 0, -1, -1);
CREATE TABLE PnPowerGeneratorModelMass (LookUpRowID INT, [iPnPowerGeneratorModel] DOUBLE, [iPnPowerGeneratorWeights] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO PnPowerGeneratorModelMass VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE Power_MechanicalRatingMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO Power_MechanicalRatingMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(1555, 'Power_MechanicalRating', 'Power_MechanicalRating', 15000, 7020, 3, 0, 'Power_MechanicalRating', 0, -1, -1),
(1556, 'Power_OffshoreConstructionMass', 'Power_OffshoreConstructionMass', 13000, 4010, 3, 0, 'Power_OffshoreConstructionMass', 0, -1, -1);
CREATE TABLE Power_MechanicalRating (LookUpRowID INT, [Power_MechanicalRating] DOUBLE, [Power_OffshoreConstructionMass] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO Power_MechanicalRating VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE QColMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO QColMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(102320, 'CarbonSteelInnerDiameter', 'CarbonSteelInnerDiameter', 1000, 1070, 3, 0, 'CarbonSteelInnerDiameter', 0, -1, -1),
(102321, 'CarbonSteelUmbilicalUnitCost', 'CarbonSteelUmbilicalUnitCost', 1000, 1010, 3, -1, 'CarbonSteelUmbilicalUnitCost', 0, -1, -1),
(102322, 'CarbonSteelRiserUnitCost', 'CarbonSteelRiserUnitCost', 2000, 1000, 3, -1, 'CarbonSteelRiserUnitCost', 0, -1, -1),
(102323, 'DuplexInnerDiameter', 'DuplexInnerDiameter', 1000, 1070, 3, 0, 'DuplexInnerDiameter', 0, -1, -1),
(102324, 'DuplexUmbilicalUnitCost', 'DuplexUmbilicalUnitCost', 1000, 1010, 3, -1, 'DuplexUmbilicalUnitCost', 0, -1, -1),
(102325, 'DuplexRiserUnitCost', 'DuplexRiserUnitCost', 2000, 1000, 3, -1, 'DuplexRiserUnitCost', 0, -1, -1),
(102326, 'SuperDuplexInnerDiameter', 'SuperDuplexInnerDiameter', 1000, 1070, 3, 0, 'SuperDuplexInnerDiameter', 0, -1, -1),
(102327, 'SuperDuplexUmbilicalUnitCost', 'SuperDuplexUmbilicalUnitCost', 1000, 1010, 3, -1, 'SuperDuplexUmbilicalUnitCost', 0, -1, -1),
(102328, 'SuperDuplexRiserUnitCost', 'SuperDuplexRiserUnitCost', 2000, 1000, 3, -1, 'SuperDuplexRiserUnitCost', 0, -1, -1),
(102329, 'SmoothBoreBraidedThermoplasticPipeInnerDiameter', 'SmoothBoreBraidedThermoplasticPipeInnerDiameter', 1000, 1070, 3, 0, 'SmoothBoreBraidedThermoplasticPipeInnerDiameter', 0, -1, -1),
(102330, 'SmoothBoreBraidedThermoplasticPipeUmbilicalUnitCost', 'SmoothBoreBraidedThermoplasticPipeUmbilicalUnitCost', 1000, 1010, 3, -1, 'SmoothBoreBraidedThermoplasticPipeUmbilicalUnitCost', 0, -1, -1),
(102331, 'SmoothBoreBraidedThermoplasticPipeRiserUnitCost', 'SmoothBoreBraidedThermoplasticPipeRiserUnitCost', 2000, 1000, 3, -1, 'SmoothBoreBraidedThermoplasticPipeRiserUnitCost', 0, -1, -1);
CREATE TABLE QCol (LookUpRowID INT, [CarbonSteelInnerDiameter] DOUBLE, [CarbonSteelUmbilicalUnitCost] DOUBLE, [CarbonSteelRiserUnitCost] DOUBLE, [DuplexInnerDiameter] DOUBLE, [DuplexUmbilicalUnitCost] DOUBLE, [DuplexRiserUnitCost] DOUBLE, [SuperDuplexInnerDiameter] DOUBLE, [SuperDuplexUmbilicalUnitCost] DOUBLE, [SuperDuplexRiserUnitCost] DOUBLE, [SmoothBoreBraidedThermoplasticPipeInnerDiameter] DOUBLE, [SmoothBoreBraidedThermoplasticPipeUmbilicalUnitCost] DOUBLE, [SmoothBoreBraidedThermoplasticPipeRiserUnitCost] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO QCol VALUES
(1, 0, 15000, 50, 0, 15000, 50, 0, 15000, 50, 0, 15000, 50, 0, NULL, NULL, NULL),
(2, 1000000, 15000, 50, 1000000, 15000, 50, 1000000, 15000, 50, 1000000, 15000, 50, 0, NULL, NULL, NULL);
CREATE TABLE RiserSystemCostUnitRateCostVsRisersXMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO RiserSystemCostUnitRateCostVsRisersXMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(2071, 'RiserSystemCostUnitRateCostVsRisersY', 'RiserSystemCostUnitRateCostVsRisersY', 0, 0, 3, 0, 'RiserSystemCostUnitRateCostVsRisersY', 0, -1, -1),
(2072, 'RiserSystemCostUnitRateCostVsRisersZ', 'RiserSystemCostUnitRateCostVsRisersZ', 0, 0, 3, -1, 'RiserSystemCostUnitRateCostVsRisersZ', 0, -1, -1);
CREATE TABLE RiserSystemCostUnitRateCostVsRisersX (LookUpRowID INT, [RiserSystemCostUnitRateCostVsRisersY] DOUBLE, [RiserSystemCostUnitRateCostVsRisersZ] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO RiserSystemCostUnitRateCostVsRisersX VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE TabConnectorsCostMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabConnectorsCostMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(102001, 'P150MaxOpPressure_102001', 'P150MaxOpPressure_102001', 0, 0, 3, -1, 'P150MaxOpPressure_102001', 0, -1, -1),
(102002, 'P300MaxOpPressure_102002', 'P300MaxOpPressure_102002', 0, 0, 3, -1, 'P300MaxOpPressure_102002', 0, -1, -1),
(102003, 'P600MaxOpPressure_102003', 'P600MaxOpPressure_102003', 0, 0, 3, -1, 'P600MaxOpPressure_102003', 0, -1, -1),
(102004, 'P900MaxOpPressure_102004', 'P900MaxOpPressure_102004', 0, 0, 3, -1, 'P900MaxOpPressure_102004', 0, -1, -1),
(102010, 'P150MaxOpPressure_102010', 'P150MaxOpPressure_102010', 0, 0, 3, -1, 'P150MaxOpPressure_102010', 0, -1, -1),
(102011, 'P300MaxOpPressure_102011', 'P300MaxOpPressure_102011', 0, 0, 3, -1, 'P300MaxOpPressure_102011', 0, -1, -1),
(102012, 'P600MaxOpPressure_102012', 'P600MaxOpPressure_102012', 0, 0, 3, -1, 'P600MaxOpPressure_102012', 0, -1, -1),
(102013, 'P900MaxOpPressure_102013', 'P900MaxOpPressure_102013', 0, 0, 3, -1, 'P900MaxOpPressure_102013', 0, -1, -1),
(521532, 'LineDiam', 'LineDiam', 1000, 1070, 3, 0, 'LineDiam', 0, -1, -1),
(521562, 'ConnDiverless3000', 'ConnDiverless3000', 0, 0, 3, 0, 'ConnDiverless3000', 0, -1, -1),
(521592, 'ConnDiverless5000', 'ConnDiverless5000', 0, 0, 3, 0, 'ConnDiverless5000', 0, -1, -1),
(521622, 'ConnDiverless10000', 'ConnDiverless10000', 0, 0, 3, 0, 'ConnDiverless10000', 0, -1, -1),
(521652, 'ConnDiverless15000', 'ConnDiverless15000', 0, 0, 3, 0, 'ConnDiverless15000', 0, -1, -1),
(521682, 'ConnDiver3000', 'ConnDiver3000', 0, 0, 3, 0, 'ConnDiver3000', 0, -1, -1),
(521712, 'ConnDiver5000', 'ConnDiver5000', 0, 0, 3, 0, 'ConnDiver5000', 0, -1, -1),
(521742, 'ConnDiver10000', 'ConnDiver10000', 0, 0, 3, 0, 'ConnDiver10000', 0, -1, -1),
(521772, 'ConnDiver15000', 'ConnDiver15000', 0, 0, 3, 0, 'ConnDiver15000', 0, -1, -1);
CREATE TABLE TabConnectorsCost (LookUpRowID INT, [P150MaxOpPressure_102001] DOUBLE, [P300MaxOpPressure_102002] DOUBLE, [P600MaxOpPressure_102003] DOUBLE, [P900MaxOpPressure_102004] DOUBLE, [P150MaxOpPressure_102010] DOUBLE, [P300MaxOpPressure_102011] DOUBLE, [P600MaxOpPressure_102012] DOUBLE, [P900MaxOpPressure_102013] DOUBLE, [LineDiam] DOUBLE, [ConnDiverless3000] DOUBLE, [ConnDiverless5000] DOUBLE, [ConnDiverless10000] DOUBLE, [ConnDiverless15000] DOUBLE, [ConnDiver3000] DOUBLE, [ConnDiver5000] DOUBLE, [ConnDiver10000] DOUBLE, [ConnDiver15000] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabConnectorsCost VALUES
(1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 1, 1, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1, 1, 1, 1, 1, 1, 1, 1, 1000000, 1, 1, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE TabMooringChainsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabMooringChainsMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(122002, 'TableId_For_Diameter_Chain', 'TableId_For_Diameter_Chain', 1000, 1070, 3, 0, 'TableId_For_Diameter_Chain', 0, -1, -1),
(123002, 'TableId_For_Diameter_Wire', 'TableId_For_Diameter_Wire', 1000, 1070, 3, 0, 'TableId_For_Diameter_Wire', 0, -1, -1),
(124002, 'TableId_For_Cost_Chain', 'TableId_For_Cost_Chain', 2000, 1000, 3, -1, 'TableId_For_Cost_Chain', 0, -1, -1),
(125002, 'TableId_For_Cost_Wire_Inc_Swivel', 'TableId_For_Cost_Wire_Inc_Swivel', 2000, 1000, 3, -1, 'TableId_For_Cost_Wire_Inc_Swivel', 0, -1, -1),
(126002, 'TableId_For_Cost_Termination', 'TableId_For_Cost_Termination', 0, 0, 3, -1, 'TableId_For_Cost_Termination', 0, -1, -1),
(127002, 'TableId_For_Cost_Wire_Exc_Swivel', 'TableId_For_Cost_Wire_Exc_Swivel', 2000, 1000, 3, -1, 'TableId_For_Cost_Wire_Exc_Swivel', 0, -1, -1);
CREATE TABLE TabMooringChains (LookUpRowID INT, [TableId_For_Diameter_Chain] DOUBLE, [TableId_For_Diameter_Wire] DOUBLE, [TableId_For_Cost_Chain] DOUBLE, [TableId_For_Cost_Wire_Inc_Swivel] DOUBLE, [TableId_For_Cost_Termination] DOUBLE, [TableId_For_Cost_Wire_Exc_Swivel] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabMooringChains VALUES
(1, 0, 0, 500, 150, 25000, 120, 0, NULL, NULL, NULL),
(2, 1000000, 1000000, 500, 150, 25000, 120, 0, NULL, NULL, NULL);
CREATE TABLE TabPLETValveCostMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabPLETValveCostMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(102001, 'P150MaxOpPressure_102001', 'P150MaxOpPressure_102001', 0, 0, 3, -1, 'P150MaxOpPressure_102001', 0, -1, -1),
(102002, 'P300MaxOpPressure_102002', 'P300MaxOpPressure_102002', 0, 0, 3, -1, 'P300MaxOpPressure_102002', 0, -1, -1),
(102003, 'P600MaxOpPressure_102003', 'P600MaxOpPressure_102003', 0, 0, 3, -1, 'P600MaxOpPressure_102003', 0, -1, -1),
(102004, 'P900MaxOpPressure_102004', 'P900MaxOpPressure_102004', 0, 0, 3, -1, 'P900MaxOpPressure_102004', 0, -1, -1),
(102010, 'P150MaxOpPressure_102010', 'P150MaxOpPressure_102010', 0, 0, 3, -1, 'P150MaxOpPressure_102010', 0, -1, -1),
(102011, 'P300MaxOpPressure_102011', 'P300MaxOpPressure_102011', 0, 0, 3, -1, 'P300MaxOpPressure_102011', 0, -1, -1),
(102012, 'P600MaxOpPressure_102012', 'P600MaxOpPressure_102012', 0, 0, 3, -1, 'P600MaxOpPressure_102012', 0, -1, -1),
(102013, 'P900MaxOpPressure_102013', 'P900MaxOpPressure_102013', 0, 0, 3, -1, 'P900MaxOpPressure_102013', 0, -1, -1),
(520032, 'PipelineSize', 'PipelineSize', 1000, 1070, 3, 0, 'PipelineSize', 0, -1, -1);
CREATE TABLE TabPLETValveCost (LookUpRowID INT, [P150MaxOpPressure_102001] DOUBLE, [P300MaxOpPressure_102002] DOUBLE, [P600MaxOpPressure_102003] DOUBLE, [P900MaxOpPressure_102004] DOUBLE, [P150MaxOpPressure_102010] DOUBLE, [P300MaxOpPressure_102011] DOUBLE, [P600MaxOpPressure_102012] DOUBLE, [P900MaxOpPressure_102013] DOUBLE, [PipelineSize] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabPLETValveCost VALUES
(1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 0, NULL, NULL, NULL),
(2, 1, 1, 1, 1, 1, 1, 1, 1, 1000000, 0, NULL, NULL, NULL);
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
CREATE TABLE TabPLSteelGradesMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabPLSteelGradesMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(102015, 'NameQuestor_ComponentMaterials_SuperDuplex', 'NameQuestor_ComponentMaterials_SuperDuplex', 13000, 4010, 3, -1, 'NameQuestor_ComponentMaterials_SuperDuplex', 0, -1, -1),
(102016, 'NameQuestor_ComponentMaterials___28358', 'NameQuestor_ComponentMaterials___28358', 13000, 4010, 3, -1, 'NameQuestor_ComponentMaterials___28358', 0, -1, -1),
(102017, 'NameQuestor_ComponentMaterials___6270', 'NameQuestor_ComponentMaterials___6270', 13000, 4010, 3, -1, 'NameQuestor_ComponentMaterials___6270', 0, -1, -1),
(102018, 'NameQuestor_ComponentMaterials___6271', 'NameQuestor_ComponentMaterials___6271', 13000, 4010, 3, -1, 'NameQuestor_ComponentMaterials___6271', 0, -1, -1),
(102019, 'NameQuestor_ComponentMaterials___6275', 'NameQuestor_ComponentMaterials___6275', 13000, 4010, 3, -1, 'NameQuestor_ComponentMaterials___6275', 0, -1, -1),
(102020, 'NameQuestor_ComponentMaterials___6280', 'NameQuestor_ComponentMaterials___6280', 13000, 4010, 3, -1, 'NameQuestor_ComponentMaterials___6280', 0, -1, -1),
(102021, 'NameQuestor_ComponentMaterials___6285', 'NameQuestor_ComponentMaterials___6285', 13000, 4010, 3, -1, 'NameQuestor_ComponentMaterials___6285', 0, -1, -1),
(102022, 'NameQuestor_ComponentMaterials___6290', 'NameQuestor_ComponentMaterials___6290', 13000, 4010, 3, -1, 'NameQuestor_ComponentMaterials___6290', 0, -1, -1),
(102023, 'NominalDiameter_in_02_Up_X_42_inch', 'NominalDiameter_in_02_Up_X_42_inch', 1000, 1070, 3, 0, 'NominalDiameter_in_02_Up_X_42_inch', 0, -1, -1);
CREATE TABLE TabPLSteelGrades (LookUpRowID INT, [NameQuestor_ComponentMaterials_SuperDuplex] DOUBLE, [NameQuestor_ComponentMaterials___28358] DOUBLE, [NameQuestor_ComponentMaterials___6270] DOUBLE, [NameQuestor_ComponentMaterials___6271] DOUBLE, [NameQuestor_ComponentMaterials___6275] DOUBLE, [NameQuestor_ComponentMaterials___6280] DOUBLE, [NameQuestor_ComponentMaterials___6285] DOUBLE, [NameQuestor_ComponentMaterials___6290] DOUBLE, [NominalDiameter_in_02_Up_X_42_inch] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabPLSteelGrades VALUES
(1, 1500, 1500, 1500, 1500, 1500, 1500, 1500, 1500, 0, 0, NULL, NULL, NULL),
(2, 1500, 1500, 1500, 1500, 1500, 1500, 1500, 1500, 1000000, 0, NULL, NULL, NULL);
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
CREATE TABLE TabSSMPPDriveMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabSSMPPDriveMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(521931, 'PowerPerPump', 'PowerPerPump', 15000, 7020, 3, 0, 'PowerPerPump', 0, -1, -1),
(521961, 'PumpDriveCost', 'PumpDriveCost', 0, 0, 3, -1, 'PumpDriveCost', 0, -1, -1);
CREATE TABLE TabSSMPPDrive (LookUpRowID INT, [PowerPerPump] DOUBLE, [PumpDriveCost] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabSSMPPDrive VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE TabSSMPPPumpMotorMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabSSMPPPumpMotorMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(521831, 'PowerPerPump', 'PowerPerPump', 15000, 7020, 3, 0, 'PowerPerPump', 0, -1, -1),
(521861, 'PumpMotorCost', 'PumpMotorCost', 0, 0, 3, -1, 'PumpMotorCost', 0, -1, -1);
CREATE TABLE TabSSMPPPumpMotor (LookUpRowID INT, [PowerPerPump] DOUBLE, [PumpMotorCost] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabSSMPPPumpMotor VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE TabSSMPPPumpTransformerMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TabSSMPPPumpTransformerMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(521791, 'PowerPerPump', 'PowerPerPump', 15000, 7020, 3, 0, 'PowerPerPump', 0, -1, -1),
(521821, 'PumpTransformerCost', 'PumpTransformerCost', 0, 0, 3, -1, 'PumpTransformerCost', 0, -1, -1);
CREATE TABLE TabSSMPPPumpTransformer (LookUpRowID INT, [PowerPerPump] DOUBLE, [PumpTransformerCost] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TabSSMPPPumpTransformer VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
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
CREATE TABLE TurbineGeneratorDriveMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TurbineGeneratorDriveMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(102400, 'ID', 'ID', 0, 0, 3, 0, 'ID', 0, -1, -1),
(102401, 'Name', 'Name', 0, 0, 3, 0, 'Name', 0, -1, -1),
(102402, 'Power', 'Power', 15000, 7020, 2, 0, 'Power', 0, -1, -1),
(102424, 'GeneratorSetArea', 'GeneratorSetArea', 6000, 2000, 3, 0, 'GeneratorSetArea', 0, -1, -1),
(102425, 'GeneratorSetCost', 'GeneratorSetCost', 0, 0, 3, -1, 'GeneratorSetCost', 0, -1, -1),
(102426, 'GeneratorSetWeight', 'GeneratorSetWeight', 13000, 4010, 3, 0, 'GeneratorSetWeight', 0, -1, -1);
CREATE TABLE TurbineGeneratorDrive (LookUpRowID INT, [ID] DOUBLE, [Name] TEXT, [Power] DOUBLE, [GeneratorSetArea] DOUBLE, [GeneratorSetCost] DOUBLE, [GeneratorSetWeight] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TurbineGeneratorDrive VALUES
(1, 0, 'row1', 0, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 'row2', 1000000, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE TurbineMechanicalDriveMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO TurbineMechanicalDriveMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(102406, 'ID', 'ID', 0, 0, 3, 0, 'ID', 0, -1, -1),
(102407, 'Name', 'Name', 0, 0, 3, 0, 'Name', 0, -1, -1),
(102408, 'Power', 'Power', 15000, 7020, 2, 0, 'Power', 0, -1, -1),
(102409, 'TurbineArea', 'TurbineArea', 6000, 2000, 3, 0, 'TurbineArea', 0, -1, -1),
(102410, 'TurbineCost', 'TurbineCost', 0, 0, 3, -1, 'TurbineCost', 0, -1, -1),
(102411, 'TurbineWeight', 'TurbineWeight', 13000, 4000, 3, 0, 'TurbineWeight', 0, -1, -1),
(102412, 'CompressorSetArea', 'CompressorSetArea', 6000, 2000, 3, 0, 'CompressorSetArea', 0, -1, -1),
(102413, 'CompressorSetCost', 'CompressorSetCost', 0, 0, 3, -1, 'CompressorSetCost', 0, -1, -1),
(102414, 'CompressorSetWeight', 'CompressorSetWeight', 13000, 4010, 3, 0, 'CompressorSetWeight', 0, -1, -1);
CREATE TABLE TurbineMechanicalDrive (LookUpRowID INT, [ID] DOUBLE, [Name] TEXT, [Power] DOUBLE, [TurbineArea] DOUBLE, [TurbineCost] DOUBLE, [TurbineWeight] DOUBLE, [CompressorSetArea] DOUBLE, [CompressorSetCost] DOUBLE, [CompressorSetWeight] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO TurbineMechanicalDrive VALUES
(1, 0, 'row1', 0, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 'row2', 1000000, 1, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE tabSEPurchaseCostMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tabSEPurchaseCostMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(111001, 'dictTypeColumn', 'dictTypeColumn', 0, 0, 3, 0, 'dictTypeColumn', 0, -1, -1),
(113001, 'purchaseCostColumn', 'purchaseCostColumn', 0, 0, 3, -1, 'purchaseCostColumn', 0, -1, -1);
CREATE TABLE tabSEPurchaseCost (LookUpRowID INT, [dictTypeColumn] DOUBLE, [purchaseCostColumn] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tabSEPurchaseCost VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblIFConstructionCampSizeMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblIFConstructionCampSizeMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(26102001, 'IF_CCamp_Manhours', 'IF_CCamp_Manhours', 27000, 12020, 3, 0, 'IF_CCamp_Manhours', 0, -1, -1),
(26102002, 'IF_CCamp_Months', 'IF_CCamp_Months', 22000, 6050, 3, 0, 'IF_CCamp_Months', 0, -1, -1);
CREATE TABLE tblIFConstructionCampSize (LookUpRowID INT, [IF_CCamp_Manhours] DOUBLE, [IF_CCamp_Months] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblIFConstructionCampSize VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblInsSSCVMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblInsSSCVMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(102122, 'PRICINGYEAR', 'PRICINGYEAR', 24000, 6030, 3, -1, 'PRICINGYEAR', 0, -1, -1),
(900096, 'OPERCOSTRATEHIRE', 'OPERCOSTRATEHIRE', 22000, 6030, 3, 0, 'OPERCOSTRATEHIRE', 0, -1, -1);
CREATE TABLE tblInsSSCV (LookUpRowID INT, [PRICINGYEAR] DOUBLE, [OPERCOSTRATEHIRE] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblInsSSCV VALUES
(1, 1, 0, 0, NULL, NULL, NULL),
(2, 1, 1000000, 0, NULL, NULL, NULL);
CREATE TABLE tblInterventionToolMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblInterventionToolMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100985, 'ColumnWells', 'ColumnWells', 0, 0, 3, 0, 'ColumnWells', 0, -1, -1),
(100986, 'Index_100986', 'Index_100986', 0, 0, 3, 0, 'Index_100986', 0, -1, -1);
CREATE TABLE tblInterventionTool (LookUpRowID INT, [ColumnWells] DOUBLE, [Index_100986] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblInterventionTool VALUES
(1, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblMatShoreApproachMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblMatShoreApproachMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(1612312, 'ShoreApproachMaterialsEightInchLine', 'ShoreApproachMaterialsEightInchLine', 1000, 1070, 3, 0, 'ShoreApproachMaterialsEightInchLine', 0, -1, -1),
(1612322, 'ShoreApproachMaterialsBeachApproach', 'ShoreApproachMaterialsBeachApproach', 0, 0, 3, 0, 'ShoreApproachMaterialsBeachApproach', 0, -1, -1),
(1612332, 'ShoreApproachMaterialsHighCliffSeawallApproach', 'ShoreApproachMaterialsHighCliffSeawallApproach', 0, 0, 3, 0, 'ShoreApproachMaterialsHighCliffSeawallApproach', 0, -1, -1),
(1612342, 'ShoreApproachMaterialsFjordApproach', 'ShoreApproachMaterialsFjordApproach', 0, 0, 3, 0, 'ShoreApproachMaterialsFjordApproach', 0, -1, -1);
CREATE TABLE tblMatShoreApproach (LookUpRowID INT, [ShoreApproachMaterialsEightInchLine] DOUBLE, [ShoreApproachMaterialsBeachApproach] DOUBLE, [ShoreApproachMaterialsHighCliffSeawallApproach] DOUBLE, [ShoreApproachMaterialsFjordApproach] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblMatShoreApproach VALUES
(1, 0, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 1, 0, NULL, NULL, NULL);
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
CREATE TABLE tblOnGasEnginesMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblOnGasEnginesMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100749, 'MandatoryWeight__te_100749', 'MandatoryWeight__te_100749', 0, 0, 3, 0, 'MandatoryWeight__te_100749', 0, -1, -1),
(100750, 'Area__m2_100750', 'Area__m2_100750', 0, 0, 3, 0, 'Area__m2_100750', 0, -1, -1),
(100751, 'Mandatory_USD_1999_100751', 'Mandatory_USD_1999_100751', 0, 0, 3, 0, 'Mandatory_USD_1999_100751', 0, -1, -1),
(9605261, 'Power__MW', 'Power__MW', 15000, 7020, 3, 0, 'Power__MW', 0, -1, -1),
(9605361, 'MandatoryWeight__te_9605361', 'MandatoryWeight__te_9605361', 13000, 4010, 3, 0, 'MandatoryWeight__te_9605361', 0, -1, -1),
(9605461, 'Mandatory_USD_1999_9605461', 'Mandatory_USD_1999_9605461', 0, 0, 3, 0, 'Mandatory_USD_1999_9605461', 0, -1, -1),
(9605561, 'Power_9605561', 'Power_9605561', 15000, 7020, 3, 0, 'Power_9605561', 0, -1, -1),
(9605661, 'Weight_9605661', 'Weight_9605661', 13000, 4000, 3, 0, 'Weight_9605661', 0, -1, -1),
(9605761, 'Cost_9605761', 'Cost_9605761', 0, 0, 3, -1, 'Cost_9605761', 0, -1, -1),
(9606061, 'Area__m2_9606061', 'Area__m2_9606061', 6000, 2000, 3, 0, 'Area__m2_9606061', 0, -1, -1);
CREATE TABLE tblOnGasEngines (LookUpRowID INT, [MandatoryWeight__te_100749] DOUBLE, [Area__m2_100750] DOUBLE, [Mandatory_USD_1999_100751] DOUBLE, [Power__MW] DOUBLE, [MandatoryWeight__te_9605361] DOUBLE, [Mandatory_USD_1999_9605461] DOUBLE, [Power_9605561] DOUBLE, [Weight_9605661] DOUBLE, [Cost_9605761] DOUBLE, [Area__m2_9606061] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblOnGasEngines VALUES
(1, 1, 1, 1, 0, 1, 1, 0, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1, 1, 1, 1000000, 1, 1, 1000000, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblOnLPCivilsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblOnLPCivilsMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(7100701, 'LinePipeDiam', 'LinePipeDiam', 1000, 1070, 3, 0, 'LinePipeDiam', 0, -1, -1),
(7100731, 'LinePipeBuried', 'LinePipeBuried', 1000, 1010, 3, -1, 'LinePipeBuried', 0, -1, -1),
(7100761, 'LinePipeSurface', 'LinePipeSurface', 1000, 1010, 3, -1, 'LinePipeSurface', 0, -1, -1),
(7100791, 'LinePipeElevated', 'LinePipeElevated', 1000, 1010, 3, -1, 'LinePipeElevated', 0, -1, -1);
CREATE TABLE tblOnLPCivils (LookUpRowID INT, [LinePipeDiam] DOUBLE, [LinePipeBuried] DOUBLE, [LinePipeSurface] DOUBLE, [LinePipeElevated] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblOnLPCivils VALUES
(1, 0, 100000, 100000, 100000, 0, NULL, NULL, NULL),
(2, 1000000, 100000, 100000, 100000, 0, NULL, NULL, NULL);
CREATE TABLE tblOnMfmUnitCostMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblOnMfmUnitCostMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(9605931, 'LIQUIDRATE', 'LIQUIDRATE', 35000, 17030, 3, 0, 'LIQUIDRATE', 0, -1, -1);
CREATE TABLE tblOnMfmUnitCost (LookUpRowID INT, [LIQUIDRATE] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblOnMfmUnitCost VALUES
(1, 1, 0, NULL, NULL, NULL),
(2, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblOnMicroturbinesMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblOnMicroturbinesMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(9605231, 'Description', 'Description', 0, 0, 3, 0, 'Description', 0, -1, -1),
(9605251, 'Mandatory_USD_1999', 'Mandatory_USD_1999', 0, 0, 3, 0, 'Mandatory_USD_1999', 0, -1, -1),
(9605271, 'Power__MW', 'Power__MW', 15000, 7020, 2, 0, 'Power__MW', 0, -1, -1),
(9605291, 'Weight__te', 'Weight__te', 13000, 4010, 3, 0, 'Weight__te', 0, -1, -1),
(9605311, 'EquipmentID', 'EquipmentID', 0, 0, 3, 0, 'EquipmentID', 0, -1, -1);
CREATE TABLE tblOnMicroturbines (LookUpRowID INT, [Description] TEXT, [Mandatory_USD_1999] DOUBLE, [Power__MW] DOUBLE, [Weight__te] DOUBLE, [EquipmentID] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblOnMicroturbines VALUES
(1, 'row1', 1, 0, 1, 0, 0, NULL, NULL, NULL),
(2, 'row2', 1, 1000000, 1, 1000000, 0, NULL, NULL, NULL);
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
CREATE TABLE tblRtfOnLoadControlTypeMinMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblRtfOnLoadControlTypeMinMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100626, 'Time01_MinODInches', 'Time01_MinODInches', 0, 0, 3, 0, 'Time01_MinODInches', 0, -1, -1),
(100627, 'Time19_MaxODInches', 'Time19_MaxODInches', 0, 0, 3, 0, 'Time19_MaxODInches', 0, -1, -1),
(100628, 'Time02_MinODInches', 'Time02_MinODInches', 0, 0, 3, 0, 'Time02_MinODInches', 0, -1, -1),
(100629, 'Time20_MaxODInches', 'Time20_MaxODInches', 0, 0, 3, 0, 'Time20_MaxODInches', 0, -1, -1),
(100630, 'Time03_MinODInches', 'Time03_MinODInches', 0, 0, 3, 0, 'Time03_MinODInches', 0, -1, -1),
(100631, 'Time21_MaxODInches', 'Time21_MaxODInches', 0, 0, 3, 0, 'Time21_MaxODInches', 0, -1, -1),
(100632, 'Time04_MinODInches', 'Time04_MinODInches', 0, 0, 3, 0, 'Time04_MinODInches', 0, -1, -1),
(100633, 'Time22_MaxODInches', 'Time22_MaxODInches', 0, 0, 3, 0, 'Time22_MaxODInches', 0, -1, -1),
(100634, 'Time06_MinODInches', 'Time06_MinODInches', 0, 0, 3, 0, 'Time06_MinODInches', 0, -1, -1),
(100635, 'Time24_MaxODInches', 'Time24_MaxODInches', 0, 0, 3, 0, 'Time24_MaxODInches', 0, -1, -1),
(100636, 'Time07_MinODInches', 'Time07_MinODInches', 0, 0, 3, 0, 'Time07_MinODInches', 0, -1, -1),
(100637, 'Time25_MaxODInches', 'Time25_MaxODInches', 0, 0, 3, 0, 'Time25_MaxODInches', 0, -1, -1),
(100879, 'Medium_100879', 'Medium_100879', 0, 0, 3, 0, 'Medium_100879', 0, -1, -1),
(100880, 'Low_100880', 'Low_100880', 0, 0, 3, 0, 'Low_100880', 0, -1, -1),
(100881, 'Medium_100881', 'Medium_100881', 0, 0, 3, 0, 'Medium_100881', 0, -1, -1),
(100882, 'Low_100882', 'Low_100882', 0, 0, 3, 0, 'Low_100882', 0, -1, -1);
CREATE TABLE tblRtfOnLoadControlTypeMin (LookUpRowID INT, [Time01_MinODInches] DOUBLE, [Time19_MaxODInches] DOUBLE, [Time02_MinODInches] DOUBLE, [Time20_MaxODInches] DOUBLE, [Time03_MinODInches] DOUBLE, [Time21_MaxODInches] DOUBLE, [Time04_MinODInches] DOUBLE, [Time22_MaxODInches] DOUBLE, [Time06_MinODInches] DOUBLE, [Time24_MaxODInches] DOUBLE, [Time07_MinODInches] DOUBLE, [Time25_MaxODInches] DOUBLE, [Medium_100879] DOUBLE, [Low_100880] DOUBLE, [Medium_100881] DOUBLE, [Low_100882] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblRtfOnLoadControlTypeMin VALUES
(1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 0, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1000000, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblRtfOnLoadFlowLineMinMaxMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblRtfOnLoadFlowLineMinMaxMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100876, 'Material01_MinInchesDiameter', 'Material01_MinInchesDiameter', 1000, 1070, 3, 0, 'Material01_MinInchesDiameter', 0, -1, -1),
(100877, 'Material31_MaxInchDiameter', 'Material31_MaxInchDiameter', 13000, 4010, 3, 0, 'Material31_MaxInchDiameter', 0, -1, -1),
(100878, 'LengthCostRate16_CostPerMeter', 'LengthCostRate16_CostPerMeter', 1000, 1010, 3, -1, 'LengthCostRate16_CostPerMeter', 0, -1, -1);
CREATE TABLE tblRtfOnLoadFlowLineMinMax (LookUpRowID INT, [Material01_MinInchesDiameter] DOUBLE, [Material31_MaxInchDiameter] DOUBLE, [LengthCostRate16_CostPerMeter] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblRtfOnLoadFlowLineMinMax VALUES
(1, 0, 1, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblRtfOnLoadVapourArmsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblRtfOnLoadVapourArmsMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100907, 'LoadingArm01_Low', 'LoadingArm01_Low', 0, 0, 3, 0, 'LoadingArm01_Low', 0, -1, -1),
(100908, 'LoadingArm31_High', 'LoadingArm31_High', 0, 0, 3, 0, 'LoadingArm31_High', 0, -1, -1),
(100909, 'SizeInches01_Min', 'SizeInches01_Min', 1000, 1070, 3, 0, 'SizeInches01_Min', 0, -1, -1);
CREATE TABLE tblRtfOnLoadVapourArms (LookUpRowID INT, [LoadingArm01_Low] DOUBLE, [LoadingArm31_High] DOUBLE, [SizeInches01_Min] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblRtfOnLoadVapourArms VALUES
(1, 1, 1, 0, 0, NULL, NULL, NULL),
(2, 1, 1, 1000000, 0, NULL, NULL, NULL);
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
CREATE TABLE tblSSTXMPPDriveMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblSSTXMPPDriveMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100970, 'DriveCost', 'DriveCost', 0, 0, 3, -1, 'DriveCost', 0, -1, -1),
(102294, 'PowerPerPump', 'PowerPerPump', 15000, 7020, 3, 0, 'PowerPerPump', 0, -1, -1);
CREATE TABLE tblSSTXMPPDrive (LookUpRowID INT, [DriveCost] DOUBLE, [PowerPerPump] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblSSTXMPPDrive VALUES
(1, 1, 0, 0, NULL, NULL, NULL),
(2, 1, 1000000, 0, NULL, NULL, NULL);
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
CREATE TABLE tblTXGasEnginesMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblTXGasEnginesMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100749, 'MandatoryWeight__te_100749', 'MandatoryWeight__te_100749', 13000, 4010, 3, 0, 'MandatoryWeight__te_100749', 0, -1, -1),
(100750, 'Area__m2_100750', 'Area__m2_100750', 6000, 2000, 3, 0, 'Area__m2_100750', 0, -1, -1),
(100751, 'Mandatory_USD_1999_100751', 'Mandatory_USD_1999_100751', 0, 0, 3, 0, 'Mandatory_USD_1999_100751', 0, -1, -1),
(100753, 'Power__MW', 'Power__MW', 15000, 7020, 3, 0, 'Power__MW', 0, -1, -1),
(100754, 'Power', 'Power', 15000, 7010, 3, 0, 'Power', 0, -1, -1),
(100755, 'CostImp_US_per_kW', 'CostImp_US_per_kW', 0, 0, 3, -1, 'CostImp_US_per_kW', 0, -1, -1),
(100756, 'Weight', 'Weight', 13000, 4010, 3, 0, 'Weight', 0, -1, -1),
(9605361, 'MandatoryWeight__te_9605361', 'MandatoryWeight__te_9605361', 0, 0, 3, 0, 'MandatoryWeight__te_9605361', 0, -1, -1),
(9605461, 'Mandatory_USD_1999_9605461', 'Mandatory_USD_1999_9605461', 0, 0, 3, 0, 'Mandatory_USD_1999_9605461', 0, -1, -1),
(9606061, 'Area__m2_9606061', 'Area__m2_9606061', 0, 0, 3, 0, 'Area__m2_9606061', 0, -1, -1);
CREATE TABLE tblTXGasEngines (LookUpRowID INT, [MandatoryWeight__te_100749] DOUBLE, [Area__m2_100750] DOUBLE, [Mandatory_USD_1999_100751] DOUBLE, [Power__MW] DOUBLE, [Power] DOUBLE, [CostImp_US_per_kW] DOUBLE, [Weight] DOUBLE, [MandatoryWeight__te_9605361] DOUBLE, [Mandatory_USD_1999_9605461] DOUBLE, [Area__m2_9606061] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblTXGasEngines VALUES
(1, 1, 1, 1, 0, 0, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL),
(2, 1, 1, 1, 1000000, 1000000, 1, 1, 1, 1, 1, 0, NULL, NULL, NULL);
CREATE TABLE tblTXMicroturbinesMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblTXMicroturbinesMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100560, 'Equipment_Description', 'Equipment_Description', 0, 0, 3, 0, 'Equipment_Description', 0, -1, -1),
(100561, 'Power__MW', 'Power__MW', 15000, 7020, 2, 0, 'Power__MW', 0, -1, -1),
(100562, 'EquipmentID', 'EquipmentID', 0, 0, 3, 0, 'EquipmentID', 0, -1, -1),
(100563, 'MandatoryWeight__te', 'MandatoryWeight__te', 13000, 4010, 3, 0, 'MandatoryWeight__te', 0, -1, -1),
(100564, 'Mandatory_USD_1999', 'Mandatory_USD_1999', 0, 0, 3, 0, 'Mandatory_USD_1999', 0, -1, -1);
CREATE TABLE tblTXMicroturbines (LookUpRowID INT, [Equipment_Description] TEXT, [Power__MW] DOUBLE, [EquipmentID] DOUBLE, [MandatoryWeight__te] DOUBLE, [Mandatory_USD_1999] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblTXMicroturbines VALUES
(1, 'row1', 0, 0, 1, 1, 0, NULL, NULL, NULL),
(2, 'row2', 1000000, 1000000, 1, 1, 0, NULL, NULL, NULL);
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
CREATE TABLE tblWEBLCMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT, DescriptionText TEXT, DataTypeID INT, ShowToUser BIT, AllowEdit BIT);
INSERT INTO tblWEBLCMeta VALUES
(0, 'LookUpRowID', 'LookUpRowID', 0, 0, 3, 0, 'LookUpRowID', 1000, 0, 0),
(100897, 'Oil_wellpad_100897', 'Oil_wellpad_100897', 35000, 17160, 3, 0, 'Oil_wellpad_100897', 0, -1, -1),
(100898, 'Gas_wellpad_100898', 'Gas_wellpad_100898', 37000, 20130, 3, 0, 'Gas_wellpad_100898', 0, -1, -1),
(100899, 'Cost_100899', 'Cost_100899', 0, 0, 3, -1, 'Cost_100899', 0, -1, -1),
(100900, 'Oil_wellpad_100900', 'Oil_wellpad_100900', 35000, 17160, 3, 0, 'Oil_wellpad_100900', 0, -1, -1),
(100901, 'Gas_wellpad_100901', 'Gas_wellpad_100901', 37000, 20130, 3, 0, 'Gas_wellpad_100901', 0, -1, -1),
(100902, 'Cost_100902', 'Cost_100902', 0, 0, 3, -1, 'Cost_100902', 0, -1, -1),
(100903, 'Oil_wellpad_100903', 'Oil_wellpad_100903', 35000, 17160, 3, 0, 'Oil_wellpad_100903', 0, -1, -1),
(100904, 'Gas_wellpad_100904', 'Gas_wellpad_100904', 37000, 20130, 3, 0, 'Gas_wellpad_100904', 0, -1, -1),
(100905, 'Cost_100905', 'Cost_100905', 0, 0, 3, -1, 'Cost_100905', 0, -1, -1);
CREATE TABLE tblWEBLC (LookUpRowID INT, [Oil_wellpad_100897] DOUBLE, [Gas_wellpad_100898] DOUBLE, [Cost_100899] DOUBLE, [Oil_wellpad_100900] DOUBLE, [Gas_wellpad_100901] DOUBLE, [Cost_100902] DOUBLE, [Oil_wellpad_100903] DOUBLE, [Gas_wellpad_100904] DOUBLE, [Cost_100905] DOUBLE, UserEdited BIT, UserEditName TEXT, UserEditTime DATETIME, UserEditComment TEXT);
INSERT INTO tblWEBLC VALUES
(1, 0, 0, 1, 0, 0, 1, 0, 0, 1, 0, NULL, NULL, NULL),
(2, 1000000, 1000000, 1, 1000000, 1000000, 1, 1000000, 1000000, 1, 0, NULL, NULL, NULL);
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
CREATE TABLE Overall (ContractingStrategyName TEXT, CurrencyName TEXT, CurrencySymbol TEXT, CurrencyConversion DOUBLE, CreatedTime DATETIME, CreatedBy TEXT, LastModified DATETIME, LastModifiedBy TEXT, [GUID] TEXT, VersionMajor SMALLINT, VersionMinor SMALLINT, VersionRevision SMALLINT, IsTemplate BIT, RegionID INT);
INSERT INTO Overall VALUES ('North America', 'US Dollar', 'USD', 1, '2024-01-01 00:00:00', 'Questor', '2024-01-01 00:00:00', 'Questor', '{00000000-0000-0000-0000-000000000001}', 8, 0, 0, -1, 1);
CREATE TABLE OverallCostCentres (CostCentreID INT, FromCSName TEXT, FromCSFile TEXT, FromCSGUID TEXT, TemplateFile TEXT, TemplateName TEXT, ExchangeRate DOUBLE, CurrencyAbbr TEXT, FromCSRegionID INT);
