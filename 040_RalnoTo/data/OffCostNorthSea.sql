-- OffCostNorthSea.sql: offshore cost database of region North Sea, in plain SQL text,
-- written by make_sql.py from the program's callers (each data item and table it looks up
-- has a row with a plain value). The OleDb stand-in (stubs/OleDb) builds the SQLite database from
-- this text the first time the program opens the file.

CREATE TABLE CostData (DataID INT PRIMARY KEY, enumName TEXT, DataValue DOUBLE, UnitTypeID INT, UnitID INT, DataPointer TEXT, IsCurrency BIT, CostCentreID INT);
INSERT INTO CostData VALUES
(15, 'AdditionalPlatformControlsBasicUnitRate', 1, 0, 0, NULL, 0, 0),
(20, 'ArmFlowRateMax', 1, 0, 0, NULL, 0, 0),
(21, 'AttachmentMaterialCost', 1, 0, 0, NULL, 0, 0),
(22, 'AttachmentMaterialCostFabricationData', 1, 31000, 13010, NULL, 0, 0),
(23, 'AttachmentMaterialCostLabourData', 1, 27000, 12020, NULL, 0, 0),
(166, 'BargeMaterialCost', 1, 13000, 4010, NULL, 0, 0),
(189, 'CardUserDefineCertificationCostPercent', 1, 0, 0, NULL, 0, 0),
(190, 'CardUserDefineCertificationCostPercent_DefaultTypes', 1, 0, 0, NULL, 0, 0),
(191, 'CardUserDefineDesignCostsCurrencyPerHour', 1, 27000, 12020, NULL, 0, 0),
(192, 'CardUserDefineEquipmentCostFreightPercent', 1, 0, 0, NULL, 0, 0),
(193, 'CardUserDefineEquipmentCostFreightPercent_DefaultTypes', 1, 0, 0, NULL, 0, 0),
(194, 'CardUserDefineInsuranceCostPercent', 1, 0, 0, NULL, 0, 0),
(195, 'CardUserDefineInsuranceCostPercent_DefaultTypes', 1, 0, 0, NULL, 0, 0),
(196, 'CardUserDefineMaterialCostFreightPercent', 1, 0, 0, NULL, 0, 0),
(197, 'CardUserDefineMaterialCostFreightPercent_DefaultTypes', 1, 0, 0, NULL, 0, 0),
(198, 'CardUserDefineProjectContingencyPercent', 1, 0, 0, NULL, 0, 0),
(199, 'CardUserDefineProjectManagementRateCurrencyPerHour', 1, 27000, 12020, NULL, 0, 0),
(203, 'CertificationCost', 1, 0, 0, NULL, 0, 0),
(209, 'ChemicalInjection_StorageTables', NULL, 0, 0, 'TabTFSafety', 0, 0),
(241, 'ConnectorCost', NULL, 0, 0, 'TabConnectorsCost', 0, 0),
(246, 'ConstructionFactorArctic', 1, 0, 0, NULL, 0, 0),
(247, 'ConstructionFactorInPolarIce', 1, 0, 0, NULL, 0, 0),
(248, 'ConstructionFactorMangrove', 1, 0, 0, NULL, 0, 0),
(249, 'ConstructionFactorMarine', 1, 0, 0, NULL, 0, 0),
(250, 'ConstructionFactorOnshore', 1, 0, 0, NULL, 0, 0),
(251, 'ConstructionFactorRugged', 1, 0, 0, NULL, 0, 0),
(252, 'ConstructionFactorTransition', 1, 0, 0, NULL, 0, 0),
(253, 'ConstructionLabourUnitRateBerth', 1, 22000, 6030, NULL, 0, 0),
(254, 'ConstructionLabourUnitRateBreakwater', 1, 1000, 1000, NULL, 0, 0),
(255, 'ConstructionLabourUnitRateElectrical', 1, 13000, 4010, NULL, 0, 0),
(256, 'ConstructionLabourUnitRateEquipInstallation', 1, 27000, 12020, NULL, 0, 0),
(257, 'ConstructionLabourUnitRateInstruments', 1, 13000, 4010, NULL, 0, 0),
(258, 'ConstructionLabourUnitRateJetty', 1, 22000, 6030, NULL, 0, 0),
(259, 'ConstructionLabourUnitRateOthers', 1, 13000, 4010, NULL, 0, 0),
(260, 'ConstructionLabourUnitRatePiping', 1, 13000, 4010, NULL, 0, 0),
(261, 'ConstructionLabourUnitRatePipingCryogenic', 1, 13000, 4010, NULL, 0, 0),
(262, 'ConstructionLabourUnitRateSitePrep', 1, 6000, 2000, NULL, 0, 0),
(263, 'ConstructionLabourUnitRateSkid', 1, 13000, 4010, NULL, 0, 0),
(264, 'ConstructionLabourUnitRateSlipway', 1, 1000, 1000, NULL, 0, 0),
(265, 'ConstructionLabourUnitRateSteelwork', 1, 13000, 4010, NULL, 0, 0),
(266, 'ConstructionLabourUnitRateTankExcavation', 1, 11000, 3000, NULL, 0, 0),
(267, 'ConstructionLabourUnitRateTankInstallation', 1, 27000, 12020, NULL, 0, 0),
(268, 'ConstructionManhourUnitsCivilsBuildings', 1, 85000, 55000, NULL, 0, 0),
(269, 'ConstructionManhourUnitsCivilsFoundations', 1, 85000, 55000, NULL, 0, 0),
(270, 'ConstructionManhourUnitsCivilsRoads', 1, 85000, 55000, NULL, 0, 0),
(271, 'ConstructionManhourUnitsCivilsVehicleAccess', 1, 85000, 55000, NULL, 0, 0),
(272, 'ConstructionManhourUnitsFactorArctic', 1, 0, 0, NULL, 0, 0),
(273, 'ConstructionManhourUnitsFactorInPolarIce', 1, 0, 0, NULL, 0, 0),
(274, 'ConstructionManhourUnitsFactorMangrove', 1, 0, 0, NULL, 0, 0),
(275, 'ConstructionManhourUnitsFactorMarine', 1, 0, 0, NULL, 0, 0),
(276, 'ConstructionManhourUnitsFactorOnshore', 1, 0, 0, NULL, 0, 0),
(277, 'ConstructionManhourUnitsFactorRugged', 1, 0, 0, NULL, 0, 0),
(278, 'ConstructionManhourUnitsFactorTransition', 1, 0, 0, NULL, 0, 0),
(279, 'ConstructionManhourUnitsLngFlowlineArctic', NULL, 0, 0, 'tblRtfOnLoadControlTypeMin', 0, 0),
(280, 'ConstructionManhourUnitsLngFlowlineInPolarIce', NULL, 0, 0, 'tblRtfOnLoadControlTypeMin', 0, 0),
(281, 'ConstructionManhourUnitsLngFlowlineMangrove', NULL, 0, 0, 'tblRtfOnLoadControlTypeMin', 0, 0),
(282, 'ConstructionManhourUnitsLngFlowlineMarine', NULL, 0, 0, 'tblRtfOnLoadControlTypeMin', 0, 0),
(283, 'ConstructionManhourUnitsLngFlowlineOnshore', NULL, 0, 0, 'tblRtfOnLoadControlTypeMin', 0, 0),
(284, 'ConstructionManhourUnitsLngFlowlineRugged', NULL, 0, 0, 'tblRtfOnLoadControlTypeMin', 0, 0),
(285, 'ConstructionManhourUnitsLngFlowlineTransition', NULL, 0, 0, 'tblRtfOnLoadControlTypeMin', 0, 0),
(286, 'ConstructionManhourUnitsSitePrep', 1, 85000, 55000, NULL, 0, 0),
(287, 'ConstructionManhourUnitsTankExcavation', 1, 86000, 56000, NULL, 0, 0),
(288, 'ConstructionManhourUnitsTankInstallation', 1, 86000, 56000, NULL, 0, 0),
(289, 'ConstructionManhoursBerth', 1, 29000, 14010, NULL, 0, 0),
(290, 'ConstructionManhoursBreakwater', 1, 29000, 14010, NULL, 0, 0),
(291, 'ConstructionManhoursElectrical', 1, 31000, 13020, NULL, 0, 0),
(292, 'ConstructionManhoursEquipInstallation', 1, 31000, 13020, NULL, 0, 0),
(293, 'ConstructionManhoursInstruments', 1, 31000, 13020, NULL, 0, 0),
(294, 'ConstructionManhoursJetty', 1, 29000, 14010, NULL, 0, 0),
(295, 'ConstructionManhoursOthers', 1, 31000, 13020, NULL, 0, 0),
(296, 'ConstructionManhoursPiping', 1, 31000, 13020, NULL, 0, 0),
(297, 'ConstructionManhoursPipingCryogenic', 1, 31000, 13020, NULL, 0, 0),
(298, 'ConstructionManhoursSkid', 1, 31000, 13020, NULL, 0, 0),
(299, 'ConstructionManhoursSlipway', 1, 29000, 14010, NULL, 0, 0),
(300, 'ConstructionManhoursSteelwork', 1, 31000, 13020, NULL, 0, 0),
(301, 'ConstructionMarineDredgeLocal', 1, 0, 0, NULL, 0, 0),
(302, 'ConstructionMarineDredgeRemote', 1, 0, 0, NULL, 0, 0),
(303, 'ConstructionRateSteelScrap1', 1, 13000, 4010, NULL, 0, 0),
(304, 'ConstructionRateSteelScrap2', 1, 13000, 4010, NULL, 0, 0),
(305, 'ConstructionSupportVesselCostUnitRate', 1, 0, 0, NULL, 0, 0),
(307, 'Contingency', 1, 0, 0, NULL, 0, 0),
(308, 'ControlCentre_Size_te_Item', NULL, 0, 0, 'tblTFMassCCS', 0, 0),
(310, 'CostCBSStructuralSteelForTopsides', 1, 13000, 4010, NULL, 0, 0),
(311, 'CostCertificationAsPercentage', 1, 0, 0, NULL, 0, 0),
(312, 'CostCivilUnitBuildings', 1, 6000, 2000, NULL, 0, 0),
(313, 'CostCivilUnitFoundations', 1, 6000, 2000, NULL, 0, 0),
(314, 'CostCivilUnitRoads', 1, 6000, 2000, NULL, 0, 0),
(315, 'CostCivilUnitVehicleAccess', 1, 6000, 2000, NULL, 0, 0),
(316, 'CostContingencyAsPercentage', 1, 0, 0, NULL, 0, 0),
(317, 'CostDatabaseDiverlessManifoldLegsStructureMaterialUnitRate', 1, 0, 0, NULL, 0, 0),
(318, 'CostDatabaseDiverlessManifoldPilesMaterialUnitRate', 1, 0, 0, NULL, 0, 0),
(319, 'CostDatabaseDiverlessManifoldPipingAndValveMaterialUnitRate', 1, 0, 0, NULL, 0, 0),
(320, 'CostDatabaseDiverlessManifoldProtectionStructureMaterialUnitRate', 1, 0, 0, NULL, 0, 0),
(321, 'CostDatabaseLookupTableSubseaDistributionUnitConnectorScale', NULL, 0, 0, 'CostDatabaseLookupTableSubseaDistributionUnitConnectorScale', 0, 0),
(322, 'CostDatabaseLookupTableSubseaDistributionUnitConnectorScaleConnectorCount', 1, 0, 0, NULL, 0, 0),
(323, 'CostDatabaseLookupTableSubseaDistributionUnitConnectorScaleImport', 1, 0, 0, NULL, 0, 0),
(324, 'CostDatabaseManifoldConnectorsMarkupDiverless', 1, 0, 0, NULL, 0, 0),
(325, 'CostDatabaseManifoldConnectorsUmbilicalBundleMultiCableDownlineHydraulic', 1, 0, 0, NULL, 0, 0),
(326, 'CostDatabaseManifoldConnectorsUmbilicalBundleMultiCableDownlineMass', 1, 0, 0, NULL, 0, 0),
(327, 'CostDatabaseManifoldLabourRate', 1, 27000, 12020, NULL, 0, 0),
(328, 'CostDatabaseManifoldLegsFabricationRate', 1, 13000, 4010, NULL, 0, 0),
(329, 'CostDatabaseManifoldLegsStructureMaterialUnitRate', 1, 0, 0, NULL, 0, 0),
(330, 'CostDatabaseManifoldPilesFabricationRate', 1, 13000, 4010, NULL, 0, 0),
(331, 'CostDatabaseManifoldPilesMaterialUnitRate', 1, 0, 0, NULL, 0, 0),
(332, 'CostDatabaseManifoldPipingAndValveFabricationRate', 1, 13000, 4010, NULL, 0, 0),
(333, 'CostDatabaseManifoldPipingAndValveMaterialUnitRate', 1, 0, 0, NULL, 0, 0),
(334, 'CostDatabaseManifoldProtectionStructureFabricationRate', 1, 13000, 4010, NULL, 0, 0),
(335, 'CostDatabaseManifoldProtectionStructureMaterialUnitRate', 1, 0, 0, NULL, 0, 0),
(336, 'CostDatabaseRetrievableModuleConfigurationBasicStructureFabricationRate', 1, 13000, 4010, NULL, 0, 0),
(337, 'CostDatabaseRetrievableModuleConfigurationBasicStructureMaterialUnitRate', 1, 0, 0, NULL, 0, 0),
(338, 'CostDatabaseRetrievableModuleConfigurationLabourRate', 1, 27000, 12020, NULL, 0, 0),
(339, 'CostDatabaseRetrievableModuleConfigurationPilesFabricationRate', 1, 13000, 4010, NULL, 0, 0),
(340, 'CostDatabaseRetrievableModuleConfigurationPilesMaterialUnitRate', 1, 0, 0, NULL, 0, 0),
(341, 'CostDatabaseRetrievableModuleConfigurationPipingAndValveFabricationRate', 1, 13000, 4010, NULL, 0, 0),
(342, 'CostDatabaseRetrievableModuleConfigurationPipingAndValveMaterialUnitRate', 1, 0, 0, NULL, 0, 0),
(343, 'CostDatabaseRetrievableModuleConfigurationProtectionStructureFabricationRate', 1, 13000, 4010, NULL, 0, 0),
(344, 'CostDatabaseRetrievableModuleConfigurationProtectionStructureMaterialUnitRate', 1, 0, 0, NULL, 0, 0),
(345, 'CostDecommCsvDaily', 1, 0, 0, NULL, 0, 0),
(346, 'CostDecommDsvDaily', 1, 0, 0, NULL, 0, 0),
(347, 'CostDecommFlushingRatePerKmPerDay', 1, 0, 0, NULL, 0, 0),
(348, 'CostDecommJettingRatePerDay', 1, 0, 0, NULL, 0, 0),
(349, 'CostDecommPiggingRatePerKmPerDay', 1, 0, 0, NULL, 0, 0),
(350, 'CostDecommPipelayRatePerKmPerDay', 1, 0, 0, NULL, 0, 0),
(351, 'CostDecommShoreApproach', 1, 0, 0, NULL, 0, 0),
(352, 'CostDecommSurveysRatePerDay', 1, 0, 0, NULL, 0, 0),
(353, 'CostDecommTankerRatePerDay', 1, 0, 0, NULL, 0, 0),
(354, 'CostDecommWasteDisposalRatePerDay', 1, 0, 0, NULL, 0, 0),
(355, 'CostDesignRatePerKm', 1, 1000, 1010, NULL, 0, 0),
(356, 'CostFlowlinesMaterialCost', NULL, 0, 0, 'tblRtfOnLoadFlowLineMinMax', 0, 0),
(357, 'CostInsuranceAsPercentage', 1, 0, 0, NULL, 0, 0),
(358, 'CostJ5AccessFact', 1, 0, 0, NULL, 0, 0),
(359, 'CostJ5Ballast', 1, 0, 0, NULL, 0, 0),
(360, 'CostJ5BargeCuttingSpread', 1, 0, 0, NULL, 0, 0),
(361, 'CostJ5BargeLandingSpread', 1, 0, 0, NULL, 0, 0),
(362, 'CostJ5BargeSpreadLong', 1, 0, 0, NULL, 0, 0),
(363, 'CostJ5BargeSpreadStd', NULL, 0, 0, 'CostJ5BargeSpreadStd', 0, 0),
(364, 'CostJ5BargeSupportBargeDay', 1, 0, 0, NULL, 0, 0),
(365, 'CostJ5BargeSupportVesselDay', 1, 0, 0, NULL, 0, 0),
(366, 'CostJ5BargeTransSpreadTow', 1, 0, 0, NULL, 0, 0),
(367, 'CostJ5BargeTransSpreadTowing', NULL, 0, 0, 'CostJ5BargeTransSpreadTowing', 0, 0),
(368, 'CostJ5Certification', 1, 0, 0, NULL, 0, 0),
(369, 'CostJ5Contingency', 1, 0, 0, NULL, 0, 0),
(370, 'CostJ5Design', 1, 0, 0, NULL, 0, 0),
(371, 'CostJ5FabAccess', 1, 13000, 4010, NULL, 0, 0),
(372, 'CostJ5FabPadEyes', 1, 13000, 4010, NULL, 0, 0),
(373, 'CostJ5FabSewfastAbove', 1, 13000, 4010, NULL, 0, 0),
(374, 'CostJ5FabTanks', 1, 13000, 4010, NULL, 0, 0),
(375, 'CostJ5FabricatorFact', 1, 0, 0, NULL, 0, 0),
(376, 'CostJ5FlotationTanks', 1, 0, 0, NULL, 0, 0),
(377, 'CostJ5Freight', 1, 0, 0, NULL, 0, 0),
(378, 'CostJ5Insurance', 1, 0, 0, NULL, 0, 0),
(379, 'CostJ5Lashing', 1, 0, 0, NULL, 0, 0),
(380, 'CostJ5PadEyes', 1, 0, 0, NULL, 0, 0),
(381, 'CostJ5ProjMgnt', 1, 0, 0, NULL, 0, 0),
(382, 'CostJ5RigCost', NULL, 0, 0, 'CostJ5RigCost', 0, 0),
(383, 'CostJ5RigCostRate', 1, 0, 0, NULL, 0, 0),
(384, 'CostJ5Scrap', 1, 0, 0, NULL, 0, 0),
(385, 'CostJ5SeafastFact', 1, 0, 0, NULL, 0, 0),
(386, 'CostLngMetering', 1, 0, 0, NULL, 0, 0),
(387, 'CostLngTank36Ni', NULL, 0, 0, 'CostLngTank36Ni', 0, 0),
(388, 'CostLngTank3GMembranePrestressed', NULL, 0, 0, 'CostLngTank3GMembranePrestressed', 0, 0),
(389, 'CostLngTank3GMembraneSelfSupporting', NULL, 0, 0, 'CostLngTank3GMembraneSelfSupporting', 0, 0),
(390, 'CostLngTank9Ni', NULL, 0, 0, 'CostLngTank9Ni', 0, 0),
(391, 'CostMarineUnitRates', NULL, 0, 0, 'tblRtfOnLoadVapourArms', 0, 0),
(392, 'CostMercuryRemovalBedWt', 1, 0, 0, NULL, 0, 0),
(393, 'CostMercuryRemovalVesselWt', 1, 0, 0, NULL, 0, 0),
(394, 'CostProjectManagementRatePerKm', 1, 1000, 1010, NULL, 0, 0),
(395, 'CostScrapCRA20Inch', 1, 0, 0, NULL, 0, 0),
(396, 'CostScrapCarbonSteel20Inch', 1, 0, 0, NULL, 0, 0),
(397, 'CostScrapFibreGlassRatePerKg', 1, 0, 0, NULL, 0, 0),
(398, 'CostScrapMetalCarcassRatePerKg', 1, 0, 0, NULL, 0, 0),
(399, 'CostScrapReelRatePerKg', 1, 0, 0, NULL, 0, 0),
(400, 'CostScrapStainlessSteel20Inch', 1, 0, 0, NULL, 0, 0),
(414, 'Cost_BendStrengthUsefulRange', NULL, 0, 0, 'TabLpBendRestrictor', 0, 0),
(415, 'Cost_FlexibleRiserAssemblyLoadingArmInstallAssemblies', NULL, 0, 0, 'TabLpBendStiffener', 0, 0),
(416, 'Cost_pipRiserBuoyancyModulesDistributedCost', NULL, 0, 0, 'TabRiserBuoyancyModules', 0, 0),
(417, 'Cost_pipRiserFlexibleJointUnitRateAluminium', 1, 0, 0, NULL, 0, 0),
(418, 'Cost_pipRiserFlexibleJointUnitRateCRA_Ti', 1, 0, 0, NULL, 0, 0),
(419, 'Cost_pipRiserFlexibleJointUnitRateCompositePipe', 1, 0, 0, NULL, 0, 0),
(420, 'Cost_pipRiserFlexibleJointUnitRateFibreglass', 1, 0, 0, NULL, 0, 0),
(421, 'Cost_pipRiserFlexibleJointUnitRateSteel', 1, 0, 0, NULL, 0, 0),
(422, 'Cost_pipRiserLowerAssemblyUnitRateAluminium', 1, 0, 0, NULL, 0, 0),
(423, 'Cost_pipRiserLowerAssemblyUnitRateCRA_Ti', 1, 0, 0, NULL, 0, 0),
(424, 'Cost_pipRiserLowerAssemblyUnitRateCompositePipe', 1, 0, 0, NULL, 0, 0),
(425, 'Cost_pipRiserLowerAssemblyUnitRateFibreglass', 1, 0, 0, NULL, 0, 0),
(426, 'Cost_pipRiserLowerAssemblyUnitRateSteel', 1, 0, 0, NULL, 0, 0),
(427, 'Cost_pipRiserSingleLegHybridLowerAssemblyUnitRateAluminium', 1, 0, 0, NULL, 0, 0),
(428, 'Cost_pipRiserSingleLegHybridLowerAssemblyUnitRateCRA_Ti', 1, 0, 0, NULL, 0, 0),
(429, 'Cost_pipRiserSingleLegHybridLowerAssemblyUnitRateCompositePipe', 1, 0, 0, NULL, 0, 0),
(430, 'Cost_pipRiserSingleLegHybridLowerAssemblyUnitRateFibreglass', 1, 0, 0, NULL, 0, 0),
(431, 'Cost_pipRiserSingleLegHybridLowerAssemblyUnitRateSteel', 1, 0, 0, NULL, 0, 0),
(432, 'Cost_pipRiserUpperAssemblyUnitRateAluminium', 1, 0, 0, NULL, 0, 0),
(433, 'Cost_pipRiserUpperAssemblyUnitRateCRA_Ti', 1, 0, 0, NULL, 0, 0),
(434, 'Cost_pipRiserUpperAssemblyUnitRateCompositePipe', 1, 0, 0, NULL, 0, 0),
(435, 'Cost_pipRiserUpperAssemblyUnitRateFibreglass', 1, 0, 0, NULL, 0, 0),
(436, 'Cost_pipRiserUpperAssemblyUnitRateSteel', 1, 0, 0, NULL, 0, 0),
(437, 'Cost_pivAlCoupledSteelPipelinesCalcAnodeMass', 1, 0, 0, NULL, 0, 0),
(438, 'Cost_pivCost_pipRiserDiameter', NULL, 0, 0, NULL, 0, 0),
(439, 'Cost_pivEmergencyShutDownValueCostFactorCRAAluminium', 1, 0, 0, NULL, 0, 0),
(440, 'Cost_pivEmergencyShutDownValueCostFactorCRAFibreglass', 1, 0, 0, NULL, 0, 0),
(441, 'Cost_pivEmergencyShutDownValueCostFactorCRAInconelCladSteel', 1, 0, 0, NULL, 0, 0),
(442, 'Cost_pivEmergencyShutDownValueCostFactorCRATitanium', 1, 0, 0, NULL, 0, 0),
(443, 'Cost_pivEmergencyShutDownValueCostFactorCompositePipe', 1, 0, 0, NULL, 0, 0),
(444, 'Cost_pivRiserBuoyancyCansSingleLegHybridRiserOptionalCost', 1, 0, 0, NULL, 0, 0),
(445, 'Cost_pivRiserBuoyancyCansTopTensionedRiserOptionalCost', 1, 0, 0, NULL, 0, 0),
(446, 'Cost_pivRiserDiameter', NULL, 0, 0, NULL, 0, 0),
(447, 'Cost_pivRiserDiameterSizeFactorTable', NULL, 0, 0, 'Cost_pivRiserDiameterSizeFactorTable', 0, 0),
(448, 'Cost_pivRiserFoundationOptionalCostSingleLegHybridRiser', 1, 0, 0, NULL, 0, 0),
(449, 'Cost_pivRiserFoundationOptionalCostTopTensionedRiser', 1, 0, 0, NULL, 0, 0),
(450, 'Cost_pivSpoolsFlangesAndFittingsDiameterTable', NULL, 0, 0, 'Cost_pivSpoolsFlangesAndFittingsDiameterTable', 0, 0),
(451, 'Cost_pivSpoolsFlangesAndFittingsMaterialFactorCRAAluminium', 1, 0, 0, NULL, 0, 0),
(452, 'Cost_pivSpoolsFlangesAndFittingsMaterialFactorCRAFibreglass', 1, 0, 0, NULL, 0, 0),
(453, 'Cost_pivSpoolsFlangesAndFittingsMaterialFactorCRAInconelCladSteel', 1, 0, 0, NULL, 0, 0),
(454, 'Cost_pivSpoolsFlangesAndFittingsMaterialFactorCRATitanium', 1, 0, 0, NULL, 0, 0),
(455, 'Cost_pivSpoolsFlangesAndFittingsMaterialFactorCompositePipe', 1, 0, 0, NULL, 0, 0),
(458, 'CsvMobDemob', 1, 0, 0, NULL, 0, 0),
(465, 'DCS_Size_te_Item', NULL, 0, 0, 'tblTFMassDCS', 0, 0),
(467, 'DecomBargeContTotOffshore', 1, 0, 0, NULL, 0, 0),
(468, 'DecomBargeDPMOffshore', 1, 0, 0, NULL, 0, 0),
(469, 'DecomBargeEquipOffshore', 1, 0, 0, NULL, 0, 0),
(470, 'DecomBargeICOffshore', 1, 0, 0, NULL, 0, 0),
(471, 'DecomBargeInstOffshore', 1, 0, 0, NULL, 0, 0),
(472, 'DecomBargeMatOffshore', 1, 0, 0, NULL, 0, 0),
(473, 'DecomBargeScrapOffshore', 0, 0, 0, NULL, 0, 0),
(474, 'DecomBridgeLinkContTotOffshore', 1, 0, 0, NULL, 0, 0),
(475, 'DecomBridgeLinkDPMOffshore', 1, 0, 0, NULL, 0, 0),
(476, 'DecomBridgeLinkFabOffshore', 1, 0, 0, NULL, 0, 0),
(477, 'DecomBridgeLinkICOffshore', 1, 0, 0, NULL, 0, 0),
(478, 'DecomBridgeLinkInstOffshore', 1, 0, 0, NULL, 0, 0),
(479, 'DecomBridgeLinkMatOffshore', 1, 0, 0, NULL, 0, 0),
(480, 'DecomBridgeLinkScrapOffshore', 0, 0, 0, NULL, 0, 0),
(481, 'DecomCylHullContTotOffshore', 1, 0, 0, NULL, 0, 0),
(482, 'DecomCylHullDPMOffshore', 1, 0, 0, NULL, 0, 0),
(483, 'DecomCylHullFabOffshore', 1, 0, 0, NULL, 0, 0),
(484, 'DecomCylHullICOffshore', 1, 0, 0, NULL, 0, 0),
(485, 'DecomCylHullInstOffshore', 1, 0, 0, NULL, 0, 0),
(486, 'DecomCylHullMatOffshore', 1, 0, 0, NULL, 0, 0),
(487, 'DecomCylHullScrapOffshore', 0, 0, 0, NULL, 0, 0),
(488, 'DecomDelayLNGLiq', 1, 22000, 6050, NULL, 0, 0),
(489, 'DecomDelayLNGRegas', 1, 22000, 6050, NULL, 0, 0),
(490, 'DecomDelayOffshore', 1, 22000, 6050, NULL, 0, 0),
(491, 'DecomDelayOnshore', 1, 22000, 6050, NULL, 0, 0),
(492, 'DecomDrillSiteConstOnshore', 1, 0, 0, NULL, 0, 0),
(493, 'DecomDrillSiteContTotOnshore', 1, 0, 0, NULL, 0, 0),
(494, 'DecomDrillSiteDPMOnshore', 1, 0, 0, NULL, 0, 0),
(495, 'DecomDrillSiteEquipOnshore', 1, 0, 0, NULL, 0, 0),
(496, 'DecomDrillSiteICOnshore', 1, 0, 0, NULL, 0, 0),
(497, 'DecomDrillSiteMatOnshore', 1, 0, 0, NULL, 0, 0),
(498, 'DecomDrillSiteScrapOnshore', 0, 0, 0, NULL, 0, 0),
(499, 'DecomDurationLNGLiq', 1, 22000, 6050, NULL, 0, 0),
(500, 'DecomDurationLNGRegas', 1, 22000, 6050, NULL, 0, 0),
(501, 'DecomDurationOffshore', 1, 22000, 6050, NULL, 0, 0),
(502, 'DecomDurationOnshore', 1, 22000, 6050, NULL, 0, 0),
(503, 'DecomFPSOContTotOffshore', 1, 0, 0, NULL, 0, 0),
(504, 'DecomFPSODPMOffshore', 1, 0, 0, NULL, 0, 0),
(505, 'DecomFPSOEquipOffshore', 1, 0, 0, NULL, 0, 0),
(506, 'DecomFPSOFabOffshore', 1, 0, 0, NULL, 0, 0),
(507, 'DecomFPSOHUCOffshore', 1, 0, 0, NULL, 0, 0),
(508, 'DecomFPSOICOffshore', 1, 0, 0, NULL, 0, 0),
(509, 'DecomFPSOInstOffshore', 1, 50000, 30000, NULL, 0, 0),
(510, 'DecomFPSOMatOffshore', 1, 0, 0, NULL, 0, 0),
(511, 'DecomFPSOScrapOffshore', 0, 0, 0, NULL, 0, 0),
(512, 'DecomGBSContTotOffshore', 1, 0, 0, NULL, 0, 0),
(513, 'DecomGBSDPMOffshore', 1, 0, 0, NULL, 0, 0),
(514, 'DecomGBSFabOffshore', 1, 0, 0, NULL, 0, 0),
(515, 'DecomGBSICOffshore', 1, 0, 0, NULL, 0, 0),
(516, 'DecomGBSInstOffshore', 1, 0, 0, NULL, 0, 0),
(517, 'DecomGBSMatOffshore', 1, 0, 0, NULL, 0, 0),
(518, 'DecomGBSScrapOffshore', 0, 0, 0, NULL, 0, 0),
(519, 'DecomInfraConstOnshore', 1, 0, 0, NULL, 0, 0),
(520, 'DecomInfraContTotOnshore', 1, 0, 0, NULL, 0, 0),
(521, 'DecomInfraDPMOnshore', 1, 0, 0, NULL, 0, 0),
(522, 'DecomInfraICOnshore', 1, 0, 0, NULL, 0, 0),
(523, 'DecomInfraMatOnshore', 1, 0, 0, NULL, 0, 0),
(524, 'DecomInterArrayContTotOffshore', 1, 0, 0, NULL, 0, 0),
(525, 'DecomInterArrayDPMOffshore', 1, 0, 0, NULL, 0, 0),
(526, 'DecomInterArrayDetailOffshore', 0, 0, 0, NULL, 0, 0),
(527, 'DecomInterArrayICOffshore', 1, 0, 0, NULL, 0, 0),
(528, 'DecomInterArrayInstOffshore', 1, 0, 0, NULL, 0, 0),
(529, 'DecomInterArrayMatOffshore', 1, 0, 0, NULL, 0, 0),
(530, 'DecomInterArrayScrapOffshore', 0, 0, 0, NULL, 0, 0),
(531, 'DecomJacketContTotOffshore', 1, 0, 0, NULL, 0, 0),
(532, 'DecomJacketDPMOffshore', 1, 0, 0, NULL, 0, 0),
(533, 'DecomJacketDetailOffshore', 0, 0, 0, NULL, 0, 0),
(534, 'DecomJacketFabOffshore', 1, 0, 0, NULL, 0, 0),
(535, 'DecomJacketICOffshore', 1, 0, 0, NULL, 0, 0),
(536, 'DecomJacketInstOffshore', 1, 0, 0, NULL, 0, 0),
(537, 'DecomJacketMatOffshore', 1, 0, 0, NULL, 0, 0),
(538, 'DecomJacketScrapOffshore', 0, 0, 0, NULL, 0, 0),
(539, 'DecomLNGLiqConstOnshore', 1, 0, 0, NULL, 0, 0),
(540, 'DecomLNGLiqContTotOnshore', 1, 0, 0, NULL, 0, 0),
(541, 'DecomLNGLiqDPMOnshore', 1, 0, 0, NULL, 0, 0),
(542, 'DecomLNGLiqEquipOnshore', 1, 0, 0, NULL, 0, 0),
(543, 'DecomLNGLiqICOnshore', 1, 0, 0, NULL, 0, 0),
(544, 'DecomLNGLiqMatOnshore', 1, 0, 0, NULL, 0, 0),
(545, 'DecomLNGLiqPrefOnshore', 1, 0, 0, NULL, 0, 0),
(546, 'DecomLNGLiqScrapOnshore', 0, 0, 0, NULL, 0, 0),
(547, 'DecomLNGRegasConstOnshore', 1, 0, 0, NULL, 0, 0),
(548, 'DecomLNGRegasContTotOnshore', 1, 0, 0, NULL, 0, 0),
(549, 'DecomLNGRegasDPMOnshore', 1, 0, 0, NULL, 0, 0),
(550, 'DecomLNGRegasEquipOnshore', 1, 0, 0, NULL, 0, 0),
(551, 'DecomLNGRegasICOnshore', 1, 0, 0, NULL, 0, 0),
(552, 'DecomLNGRegasMatOnshore', 1, 0, 0, NULL, 0, 0),
(553, 'DecomLNGRegasPrefOnshore', 1, 0, 0, NULL, 0, 0),
(554, 'DecomLNGRegasScrapOnshore', 0, 0, 0, NULL, 0, 0),
(555, 'DecomMarineTermConstOnshore', 1, 0, 0, NULL, 0, 0),
(556, 'DecomMarineTermContTotOnshore', 1, 0, 0, NULL, 0, 0),
(557, 'DecomMarineTermDPMOnshore', 1, 0, 0, NULL, 0, 0),
(558, 'DecomMarineTermEquipOnshore', 1, 0, 0, NULL, 0, 0),
(559, 'DecomMarineTermICOnshore', 1, 0, 0, NULL, 0, 0),
(560, 'DecomMarineTermMatOnshore', 1, 0, 0, NULL, 0, 0),
(561, 'DecomMarineTermPrefOnshore', 1, 0, 0, NULL, 0, 0),
(562, 'DecomMarineTermScrapOnshore', 0, 0, 0, NULL, 0, 0),
(563, 'DecomOffLoadContTotOffshore', 1, 0, 0, NULL, 0, 0),
(564, 'DecomOffLoadDPMOffshore', 1, 0, 0, NULL, 0, 0),
(565, 'DecomOffLoadEquipOffshore', 1, 0, 0, NULL, 0, 0),
(566, 'DecomOffLoadICOffshore', 1, 0, 0, NULL, 0, 0),
(567, 'DecomOffLoadInstOffshore', 1, 0, 0, NULL, 0, 0),
(568, 'DecomOffLoadMatOffshore', 1, 0, 0, NULL, 0, 0),
(569, 'DecomOffLoadScrapOffshore', 0, 0, 0, NULL, 0, 0),
(570, 'DecomPipeConstOnshore', 1, 0, 0, NULL, 0, 0),
(571, 'DecomPipeContTotOnshore', 1, 0, 0, NULL, 0, 0),
(572, 'DecomPipeDPMOnshore', 1, 0, 0, NULL, 0, 0),
(573, 'DecomPipeEquipOnshore', 1, 0, 0, NULL, 0, 0),
(574, 'DecomPipeICOnshore', 1, 0, 0, NULL, 0, 0),
(575, 'DecomPipeMatOnshore', 1, 0, 0, NULL, 0, 0),
(576, 'DecomPipePrefOnshore', 1, 0, 0, NULL, 0, 0),
(577, 'DecomPipeScrapOnshore', 0, 0, 0, NULL, 0, 0),
(578, 'DecomPowerCableContTotOffshore', 1, 0, 0, NULL, 0, 0),
(579, 'DecomPowerCableDPMOffshore', 1, 0, 0, NULL, 0, 0),
(580, 'DecomPowerCableICOffshore', 1, 0, 0, NULL, 0, 0),
(581, 'DecomPowerCableInstOffshore', 1, 0, 0, NULL, 0, 0),
(582, 'DecomPowerCableMatOffshore', 1, 0, 0, NULL, 0, 0),
(583, 'DecomPowerCableScrapOffshore', 0, 0, 0, NULL, 0, 0),
(584, 'DecomProdFacTotConstOnshore', 1, 0, 0, NULL, 0, 0),
(585, 'DecomProdFacTotContTotOnshore', 1, 0, 0, NULL, 0, 0),
(586, 'DecomProdFacTotDPMOnshore', 1, 0, 0, NULL, 0, 0),
(587, 'DecomProdFacTotEquipOnshore', 1, 0, 0, NULL, 0, 0),
(588, 'DecomProdFacTotICOnshore', 1, 0, 0, NULL, 0, 0),
(589, 'DecomProdFacTotMatOnshore', 1, 0, 0, NULL, 0, 0),
(590, 'DecomProdFacTotPrefOnshore', 1, 0, 0, NULL, 0, 0),
(591, 'DecomProdFacTotScrapOnshore', 0, 0, 0, NULL, 0, 0),
(592, 'DecomSemiContTotOffshore', 1, 0, 0, NULL, 0, 0),
(593, 'DecomSemiDPMOffshore', 1, 0, 0, NULL, 0, 0),
(594, 'DecomSemiEquipOffshore', 1, 0, 0, NULL, 0, 0),
(595, 'DecomSemiFabOffshore', 1, 0, 0, NULL, 0, 0),
(596, 'DecomSemiHUCOffshore', 1, 0, 0, NULL, 0, 0),
(597, 'DecomSemiICOffshore', 1, 0, 0, NULL, 0, 0),
(598, 'DecomSemiInstOffshore', 1, 0, 0, NULL, 0, 0),
(599, 'DecomSemiMatOffshore', 1, 0, 0, NULL, 0, 0),
(600, 'DecomSemiScrapOffshore', 0, 0, 0, NULL, 0, 0),
(601, 'DecomSparContTotOffshore', 1, 0, 0, NULL, 0, 0),
(602, 'DecomSparDPMOffshore', 1, 0, 0, NULL, 0, 0),
(603, 'DecomSparFabOffshore', 1, 0, 0, NULL, 0, 0),
(604, 'DecomSparICOffshore', 1, 0, 0, NULL, 0, 0),
(605, 'DecomSparInstOffshore', 1, 0, 0, NULL, 0, 0),
(606, 'DecomSparMatOffshore', 1, 0, 0, NULL, 0, 0),
(607, 'DecomSparScrapOffshore', 0, 0, 0, NULL, 0, 0),
(608, 'DecomSubseaContTotOffshore', 1, 0, 0, NULL, 0, 0),
(609, 'DecomSubseaDPMOffshore', 1, 0, 0, NULL, 0, 0),
(610, 'DecomSubseaEquipOffshore', 1, 0, 0, NULL, 0, 0),
(611, 'DecomSubseaICOffshore', 1, 0, 0, NULL, 0, 0),
(612, 'DecomSubseaInstOffshore', 1, 0, 0, NULL, 0, 0),
(613, 'DecomSubseaMatOffshore', 1, 0, 0, NULL, 0, 0),
(614, 'DecomSubseaScrapOffshore', 0, 0, 0, NULL, 0, 0),
(615, 'DecomTLPContTotOffshore', 1, 0, 0, NULL, 0, 0),
(616, 'DecomTLPDPMOffshore', 1, 0, 0, NULL, 0, 0),
(617, 'DecomTLPFabOffshore', 1, 0, 0, NULL, 0, 0),
(618, 'DecomTLPICOffshore', 1, 0, 0, NULL, 0, 0),
(619, 'DecomTLPInstOffshore', 1, 0, 0, NULL, 0, 0),
(620, 'DecomTLPMatOffshore', 1, 0, 0, NULL, 0, 0),
(621, 'DecomTLPScrapOffshore', 0, 0, 0, NULL, 0, 0),
(622, 'DecomTopContTotOffshore', 1, 0, 0, NULL, 0, 0),
(623, 'DecomTopDPMOffshore', 1, 0, 0, NULL, 0, 0),
(624, 'DecomTopDetailOffshore', 0, 0, 0, NULL, 0, 0),
(625, 'DecomTopEquipOffshore', 1, 0, 0, NULL, 0, 0),
(626, 'DecomTopFabOffshore', 1, 0, 0, NULL, 0, 0),
(627, 'DecomTopHUCOffshore', 1, 0, 0, NULL, 0, 0),
(628, 'DecomTopICOffshore', 1, 0, 0, NULL, 0, 0),
(629, 'DecomTopInstOffshore', 1, 0, 0, NULL, 0, 0),
(630, 'DecomTopMatOffshore', 1, 0, 0, NULL, 0, 0),
(631, 'DecomTopScrapOffshore', 0, 0, 0, NULL, 0, 0),
(632, 'DecomUserConstOnshore', 1, 0, 0, NULL, 0, 0),
(633, 'DecomUserContTotOffshore', 1, 0, 0, NULL, 0, 0),
(634, 'DecomUserContTotOnshore', 1, 0, 0, NULL, 0, 0),
(635, 'DecomUserDPMOffshore', 1, 0, 0, NULL, 0, 0),
(636, 'DecomUserDPMOnshore', 1, 0, 0, NULL, 0, 0),
(637, 'DecomUserEquipOffshore', 1, 0, 0, NULL, 0, 0),
(638, 'DecomUserEquipOnshore', 1, 0, 0, NULL, 0, 0),
(639, 'DecomUserFabOffshore', 1, 0, 0, NULL, 0, 0),
(640, 'DecomUserHUCOffshore', 1, 0, 0, NULL, 0, 0),
(641, 'DecomUserICOffshore', 1, 0, 0, NULL, 0, 0),
(642, 'DecomUserICOnshore', 1, 0, 0, NULL, 0, 0),
(643, 'DecomUserInstOffshore', 1, 0, 0, NULL, 0, 0),
(644, 'DecomUserMatOffshore', 1, 0, 0, NULL, 0, 0),
(645, 'DecomUserMatOnshore', 1, 0, 0, NULL, 0, 0),
(646, 'DecomUserPrefOnshore', 1, 0, 0, NULL, 0, 0),
(647, 'DecomWellContTotOffshore', 1, 0, 0, NULL, 0, 0),
(648, 'DecomWellDPMOffshore', 1, 0, 0, NULL, 0, 0),
(649, 'DecomWellEquipOffshore', 1, 0, 0, NULL, 0, 0),
(650, 'DecomWellICOffshore', 1, 0, 0, NULL, 0, 0),
(651, 'DecomWellInstOffshore', 1, 0, 0, NULL, 0, 0),
(652, 'DecomWellMatOffshore', 1, 0, 0, NULL, 0, 0),
(653, 'DecomWellScrapOffshore', 0, 0, 0, NULL, 0, 0),
(654, 'DecomWellTotConstOnshore', 1, 0, 0, NULL, 0, 0),
(655, 'DecomWellTotContTotOnshore', 1, 0, 0, NULL, 0, 0),
(656, 'DecomWellTotDPMOnshore', 1, 0, 0, NULL, 0, 0),
(657, 'DecomWellTotEquipOnshore', 1, 0, 0, NULL, 0, 0),
(658, 'DecomWellTotICOnshore', 1, 0, 0, NULL, 0, 0),
(659, 'DecomWellTotMatOnshore', 1, 0, 0, NULL, 0, 0),
(660, 'DecomWellTotPrefOnshore', 1, 0, 0, NULL, 0, 0),
(661, 'DecomWellTotScrapOnshore', 0, 0, 0, NULL, 0, 0),
(662, 'DecomWindFarmContTotOffshore', 1, 0, 0, NULL, 0, 0),
(663, 'DecomWindFarmDPMOffshore', 1, 0, 0, NULL, 0, 0),
(664, 'DecomWindFarmEquipOffshore', 1, 0, 0, NULL, 0, 0),
(665, 'DecomWindFarmFabOffshore', 1, 0, 0, NULL, 0, 0),
(666, 'DecomWindFarmHUCOffshore', 1, 0, 0, NULL, 0, 0),
(667, 'DecomWindFarmICOffshore', 1, 0, 0, NULL, 0, 0),
(668, 'DecomWindFarmInstOffshore', 1, 0, 0, NULL, 0, 0),
(669, 'DecomWindFarmMatOffshore', 1, 0, 0, NULL, 0, 0),
(670, 'DecomWindFarmScrapOffshore', 0, 0, 0, NULL, 0, 0),
(671, 'DecommCSVShoreApproachTime', 1, 0, 0, NULL, 0, 0),
(672, 'DecommCSVStartupTravelTime', 1, 0, 0, NULL, 0, 0),
(673, 'DecommCSVSurveyInspectionTime', 1, 0, 0, NULL, 0, 0),
(674, 'DecommCSVTravelTime', 1, 0, 0, NULL, 0, 0),
(676, 'DecommDSVShoreApproachTime', 1, 0, 0, NULL, 0, 0),
(677, 'DecommDSVStartupTravelTime', 1, 0, 0, NULL, 0, 0),
(678, 'DecommDSVSurveyInspectionTime', 1, 0, 0, NULL, 0, 0),
(679, 'DecommDSVTravelTime', 1, 0, 0, NULL, 0, 0),
(695, 'DecommMrtCleanChemicalFactor', 1, 0, 0, NULL, 0, 0),
(696, 'DecommMrtCleanFlushingFactor', 1, 0, 0, NULL, 0, 0),
(697, 'DecommMrtCleanPiggingFactor', 1, 0, 0, NULL, 0, 0),
(721, 'Design', 1, 0, 0, NULL, 0, 0),
(722, 'DesignUnitRate', 1, 27000, 12020, NULL, 0, 0),
(727, 'DiverSupportVesselTieInCostUnitRate', 1, 0, 0, NULL, 0, 0),
(730, 'DredgeMobDemob', 1, 0, 0, NULL, 0, 0),
(731, 'DredgeVesselCost', 1, 0, 0, NULL, 0, 0),
(737, 'DrillingFacilities_CBMCUR_Drilling_MassForFP', 1, 0, 0, NULL, 0, 0),
(738, 'DrillingFacilities_CBMCUR_Drilling_MassForTsvFP', 1, 0, 0, NULL, 0, 0),
(739, 'DrillingFacilities_CBMCUR_Drilling_MassForWorkover', 1, 0, 0, NULL, 0, 0),
(740, 'DrillingFacilities_CBMCUR_Drilling_PowerForFP', 1, 0, 0, NULL, 0, 0),
(741, 'DrillingFacilities_CBMCUR_Drilling_PowerForTsvFP', 1, 0, 0, NULL, 0, 0),
(742, 'DrillingFacilities_CBMCUR_Drilling_PowerForWorkover', 1, 0, 0, NULL, 0, 0),
(743, 'DrillingFloaterFuelConsumption_PetroCategory10000', 1, 32000, 15050, NULL, 0, 0),
(744, 'DrillingFloaterFuelConsumption_PetroCategory20000', 1, 32000, 15050, NULL, 0, 0),
(745, 'DrillingFloaterFuelConsumption_PetroCategory30000', 1, 32000, 15050, NULL, 0, 0),
(746, 'DrillingFloaterFuelConsumption_PetroCategory5000', 1, 32000, 15050, NULL, 0, 0),
(747, 'DrillingFloaterFuelConsumption_PetroCategoryCrgt30000', 1, 32000, 15050, NULL, 0, 0),
(748, 'DrillingFloaterFuelConsumption_PetroCategoryCrgt30000deepwater', 1, 32000, 15050, NULL, 0, 0),
(749, 'DrillingFloaterFuelConsumption_PetroCategoryCrgt30000deepwaterNG', 1, 32000, 15050, NULL, 0, 0),
(751, 'DrillingUltraDeepwaterFuelConsumption', 1, 32000, 15050, NULL, 0, 0),
(753, 'DsvMobDemob', 1, 0, 0, NULL, 0, 0),
(760, 'ElectricalFabMhPerTon', 1, 0, 0, NULL, 0, 0),
(761, 'ElectricalFabMhRate', 1, 27000, 12020, NULL, 0, 0),
(762, 'ElectricalHeatingEhtfPowerControlUnitConstant', 1, 0, 0, NULL, 0, 0),
(763, 'ElectricalHeatingEhtfSwitchPanelConstant', 1, 0, 0, NULL, 0, 0),
(764, 'ElectricalHeatingEhtfTransformerCost', 1, 15000, 7010, NULL, 0, 0),
(765, 'ElectricalHeatingElectricDehPowerControlUnitConstant', 1, 0, 0, NULL, 0, 0),
(766, 'ElectricalHeatingTransformerCost', 1, 15000, 7010, NULL, 0, 0),
(767, 'ElectricalMaterial', 1, 0, 0, NULL, 0, 0),
(768, 'ElectricalMaterialAcidGasCase', 1, 0, 0, NULL, 0, 0),
(770, 'EquipCertification', 1, 0, 0, NULL, 0, 0),
(771, 'EquipFreight', 1, 0, 0, NULL, 0, 0),
(772, 'EquipmentFabMhPerTon', 1, 0, 0, NULL, 0, 0),
(773, 'EquipmentFabMhRate', 1, 27000, 12020, NULL, 0, 0),
(780, 'FabricationData_Mhr', 1, 31000, 13010, NULL, 0, 0),
(797, 'FlareWeights', NULL, 0, 0, 'TabTXFlareWeights', 0, 0),
(798, 'Flare_Factor_UFlare', NULL, 13000, 4010, NULL, 0, 0),
(799, 'FloaterHUCRateNotOffshore', 1, 0, 0, NULL, 0, 0),
(800, 'FloaterHUCRateOffshore', 1, 0, 0, NULL, 0, 0),
(809, 'FreightEquipmentImported', 1, 0, 0, NULL, 0, 0),
(810, 'FreightEquipmentLocal', 1, 0, 0, NULL, 0, 0),
(811, 'FreightFabYardNonUk', 1, 0, 0, NULL, 0, 0),
(812, 'FreightFabYardUk', 1, 0, 0, NULL, 0, 0),
(820, 'FullRigWithDieselEngine_250T_put', 1, 13000, 4010, NULL, 0, 0),
(821, 'FullRig_250T_put', 1, 13000, 4010, NULL, 0, 0),
(835, 'GasCompressionCostPerKWCentrifuge', 1, 0, 0, NULL, 0, 0),
(836, 'GasCompressionCostPerKWCentrifugeAcidGasCase', 1, 0, 0, NULL, 0, 0),
(837, 'GasCompressionCostPerKWReciprocating', 1, 0, 0, NULL, 0, 0),
(838, 'GasCompressionCostPerKWReciprocatingAcidGasCase', 1, 0, 0, NULL, 0, 0),
(839, 'GasCompressionCostPerKgCoolersPlate', 1, 0, 0, NULL, 0, 0),
(840, 'GasCompressionCostPerKgCoolersPlateAcidGasCase', 1, 0, 0, NULL, 0, 0),
(841, 'GasCompressionCostPerKgCoolersShellAndTubeAir', 1, 0, 0, NULL, 0, 0),
(842, 'GasCompressionCostPerKgCoolersShellAndTubeAirAcidGasCase', 1, 0, 0, NULL, 0, 0),
(843, 'GasCompressionCostPerKgScrubbers', 1, 0, 0, NULL, 0, 0),
(844, 'GasCompressionCostPerKgScrubbersAcidGasCase', 1, 0, 0, NULL, 0, 0),
(845, 'GasENGCostData', 1, 0, 0, NULL, 0, 0),
(846, 'GasEngineDatabase01', 1, 0, 0, NULL, 0, 0),
(850, 'GasInjectionPackageCostFactor', 1, 0, 0, NULL, 0, 0),
(851, 'GasMeteringWeights', NULL, 0, 0, 'TabTFMETERINGWEIGHTS', 0, 0),
(856, 'Gas_Processing', NULL, 0, 0, 'tblMeteringWeights', 0, 0),
(874, 'HUCRateAtShore', 1, 0, 0, NULL, 0, 0),
(875, 'HUCRateByModules', NULL, 0, 0, NULL, 0, 0),
(876, 'HUCRateFlotel', 1, 0, 0, NULL, 0, 0),
(877, 'HUCRateInShore', 1, 0, 0, NULL, 0, 0),
(878, 'HUCRateOffshore', 1, 0, 0, NULL, 0, 0),
(897, 'InsSSCV', NULL, 0, 0, 'tblInsSSCV', 0, 0),
(898, 'InsSSDV', 1, 0, 0, NULL, 0, 0),
(899, 'InstallMatCost_Div', 1, 0, 0, NULL, 0, 0),
(900, 'InstallMatCost_NoDiv', 1, 0, 0, NULL, 0, 0),
(901, 'InstallationMaterialCost_Divers', 1, 0, 0, NULL, 0, 0),
(902, 'InstallationMaterialCost_NoDivers', 1, 0, 0, NULL, 0, 0),
(905, 'InstrumentsFabMhPerTon', 1, 0, 0, NULL, 0, 0),
(906, 'InstrumentsFabMhRate', 1, 27000, 12020, NULL, 0, 0),
(907, 'InstrumentsMaterial', 1, 0, 0, NULL, 0, 0),
(908, 'InstrumentsMaterialAcidGasCase', 1, 0, 0, NULL, 0, 0),
(909, 'InsulationPiPAerogelAPI5LCSCarbonSteelLayRateFactor', 1, 0, 0, NULL, 0, 0),
(910, 'InsulationPiPAerogelAPI5LCSFBESteelLayRateFactor', 1, 0, 0, NULL, 0, 0),
(911, 'InsulationPiPITPAPI5LCSCarbonSteelLayRateFactor', 1, 0, 0, NULL, 0, 0),
(912, 'InsulationPiPITPAPI5LCSFBESteelLayRateFactor', 1, 0, 0, NULL, 0, 0),
(913, 'InsulationPiPITPAPI5LCarbonSteelLayRateFactor', 1, 0, 0, NULL, 0, 0),
(914, 'InsulationPiPITPAPI5LFBESteelLayRateFactor', 1, 0, 0, NULL, 0, 0),
(915, 'InsulationPiPITPAPI5LPolypropyleneSteelLayRateFactor', 1, 0, 0, NULL, 0, 0),
(916, 'InsulationPiPITPAPI5LPolyurethaneSteelLayRateFactor', 1, 0, 0, NULL, 0, 0),
(917, 'InsulationPiPITPAPI5LX60CarbonSteelLayRateFactor', 1, 0, 0, NULL, 0, 0),
(918, 'InsulationPiPITPAPI5LXCarbonSteelLayRateFactor', 1, 0, 0, NULL, 0, 0),
(919, 'InsulationPiPPufAPI5LCarbonSteelLayRateFactor', 1, 0, 0, NULL, 0, 0),
(920, 'InsulationPiPPufAPI5LFBESteelLayRateFactor', 1, 0, 0, NULL, 0, 0),
(921, 'InsulationPiPPufAPI5LPolypropyleneSteelLayRateFactor', 1, 0, 0, NULL, 0, 0),
(922, 'InsulationPiPPufAPI5LPolyurethaneSteelLayRateFactor', 1, 0, 0, NULL, 0, 0),
(923, 'InsulationPiPPufAPI5LX60CarbonSteelLayRateFactor', 1, 0, 0, NULL, 0, 0),
(924, 'InsulationPiPPufAPI5LXCarbonSteelLayRateFactor', 1, 0, 0, NULL, 0, 0),
(925, 'InsulationWetPufAPI5LCSCarbonSteelLayRateFactor', 1, 0, 0, NULL, 0, 0),
(926, 'InsulationWetPufAPI5LCSFBESteelLayRateFactor', 1, 0, 0, NULL, 0, 0),
(927, 'InsulationWetPufAPI5LCarbonSteelLayRateFactor', 1, 0, 0, NULL, 0, 0),
(928, 'InsulationWetPufAPI5LFBESteelLayRateFactor', 1, 0, 0, NULL, 0, 0),
(929, 'InsulationWetPufAPI5LPolypropyleneSteelLayRateFactor', 1, 0, 0, NULL, 0, 0),
(930, 'InsulationWetPufAPI5LPolyurethaneSteelLayRateFactor', 1, 0, 0, NULL, 0, 0),
(931, 'InsulationWetPufAPI5LX60CarbonSteelLayRateFactor', 1, 0, 0, NULL, 0, 0),
(932, 'InsulationWetPufAPI5LXCarbonSteelLayRateFactor', 1, 0, 0, NULL, 0, 0),
(933, 'Insurance', 1, 0, 0, NULL, 0, 0),
(934, 'InsuranceAndBond', 1, 0, 0, NULL, 0, 0),
(935, 'InsuranceCost', 1, 0, 0, NULL, 0, 0),
(936, 'IntegratedDeckHUCRateNotOffshore', 1, 0, 0, NULL, 0, 0),
(937, 'IntegratedDeckHUCRateOffshore', 1, 0, 0, NULL, 0, 0),
(963, 'InterventionToolCost', NULL, 0, 0, 'tblInterventionTool', 0, 0),
(964, 'JONLINEPIPEHDPE_OD', NULL, 0, 0, 'tblLinePipeHdpe', 0, 0),
(1003, 'KScrubberDesignFactor', 1, 0, 0, NULL, 0, 0),
(1011, 'LNGDensity', 1, 38000, 21000, NULL, 0, 0),
(1016, 'LNGSeaWaterDensity', 1, 38000, 21000, NULL, 0, 0),
(1018, 'LNGVaporizerExcessAirFactor', 1, 0, 0, NULL, 0, 0),
(1019, 'LNGVaporizerFudgeFactorSeaWaterRate', 1, 0, 0, NULL, 0, 0),
(1020, 'LNGVaporizerHeatDuty', 1, 51000, 31010, NULL, 0, 0),
(1021, 'LNGVaporizerPumpDifferential', 1, 0, 0, NULL, 0, 0),
(1022, 'LNGVaporizerSeaChestPressure', 1, 0, 0, NULL, 0, 0),
(1023, 'LNGVaporizerSeawaterRateForDuty', 1, 32000, 15000, NULL, 0, 0),
(1024, 'LNGVaporizerSubmergedCombustionFootprintRatio', 1, 95000, 63010, NULL, 0, 0),
(1025, 'LNGVaporizerWeights', NULL, 0, 0, 'TabTFLNGVAPORIZERWEIGHTS', 0, 0),
(1033, 'LabourData_Cost', 1, 27000, 12020, NULL, 0, 0),
(1035, 'LargeAhtsVesselUnitRate', 1, 0, 0, NULL, 0, 0),
(1079, 'LngMarineInfrastructureLngMeteringParameters', NULL, 0, 0, 'tblRtfOnMetering', 0, 0),
(1100, 'LookupTableAverageSoilConditionFrameRootPilesWeightColumn', 1, 0, 0, NULL, 0, 0),
(1101, 'LookupTableFrameTrawlPilesWeightColumn', 1, 0, 0, NULL, 0, 0),
(1102, 'LookupTableGoodSoilConditionFrameRootPilesWeightColumn', 1, 0, 0, NULL, 0, 0),
(1104, 'LookupTableNumberOfTerminationsColumn', 1, 0, 0, NULL, 0, 0),
(1105, 'LookupTablePoorSoilConditionFrameRootPilesWeightColumn', 1, 0, 0, NULL, 0, 0),
(1106, 'LookupTableWeightColumn', 1, 0, 0, NULL, 0, 0),
(1117, 'ManHrRateDesign', 1, 27000, 12020, NULL, 0, 0),
(1118, 'ManHrRateProjMgmt', 1, 27000, 12020, NULL, 0, 0),
(1121, 'ManifoldLumpSumOfBothCostItemsTotalCostElectroHydraulicCommsBase', 1, 0, 0, NULL, 0, 0),
(1122, 'ManifoldLumpSumOfBothCostItemsTotalCostElectroHydraulicCommsPerUmbilicalBundle', 1, 0, 0, NULL, 0, 0),
(1123, 'ManifoldLumpSumOfBothCostItemsTotalCostHydraulicCommsBase', 1, 0, 0, NULL, 0, 0),
(1124, 'ManifoldLumpSumOfBothCostItemsTotalCostHydraulicCommsPerUmbilicalBundle', 1, 0, 0, NULL, 0, 0),
(1139, 'MaterialCost_Cs0583g10c', 1, 0, 0, NULL, 0, 0),
(1140, 'MaterialCost_Sc0451', 1, 0, 0, NULL, 0, 0),
(1141, 'MaterialCost_ScUns31803', 1, 0, 0, NULL, 0, 0),
(1142, 'MaterialCost_ScUns32760', 1, 0, 0, NULL, 0, 0),
(1143, 'MaterialCost_SsAisi304', 1, 0, 0, NULL, 0, 0),
(1144, 'MaterialCost_SsAisi316', 1, 0, 0, NULL, 0, 0),
(1145, 'MaterialFreight', 1, 0, 0, NULL, 0, 0),
(1146, 'MaterialsCostBerth', 1, 0, 0, NULL, 0, 0),
(1147, 'MaterialsCostBreakwater', 1, 0, 0, NULL, 0, 0),
(1148, 'MaterialsCostCivilsBuildings', 1, 0, 0, NULL, 0, 0),
(1149, 'MaterialsCostCivilsFoundations', 1, 0, 0, NULL, 0, 0),
(1150, 'MaterialsCostCivilsRoads', 1, 0, 0, NULL, 0, 0),
(1151, 'MaterialsCostCivilsVehicleAccess', 1, 0, 0, NULL, 0, 0),
(1152, 'MaterialsCostElectrical', 1, 0, 0, NULL, 0, 0),
(1153, 'MaterialsCostInstruments', 1, 0, 0, NULL, 0, 0),
(1154, 'MaterialsCostJetty', 1, 0, 0, NULL, 0, 0),
(1155, 'MaterialsCostOthers', 1, 0, 0, NULL, 0, 0),
(1156, 'MaterialsCostPiping', 1, 0, 0, NULL, 0, 0),
(1157, 'MaterialsCostPipingCryogenic', 1, 0, 0, NULL, 0, 0),
(1158, 'MaterialsCostSlipway', 1, 0, 0, NULL, 0, 0),
(1159, 'MaterialsCostSteelwork', 1, 0, 0, NULL, 0, 0),
(1172, 'MediumAhtsUnitRate', 1, 0, 0, NULL, 0, 0),
(1173, 'MediumAhtsVesselCostUnitRate', 1, 0, 0, NULL, 0, 0),
(1192, 'Name_TurbineGeneratorDrive', NULL, 0, 0, 'TurbineGeneratorDrive', 0, 0),
(1193, 'Name_TurbineMechanicalDrive', NULL, 0, 0, 'TurbineMechanicalDrive', 0, 0),
(1196, 'NominalBoreExternalDiameter', 1, 0, 0, NULL, 0, 0),
(1197, 'NominalBoreInternalDiameter', 1, 0, 0, NULL, 0, 0),
(1203, 'ONSHRegasVapourisationRegasProcessType', 1, 0, 0, NULL, 0, 0),
(1215, 'OffshoreInsulationAerogelPipeInPipe', NULL, 0, 0, 'OffshoreInsulationAerogelPipeInPipe', 0, 0),
(1216, 'OffshoreInsulationAerogelPipeInPipeDiameter', 1, 0, 0, NULL, 0, 0),
(1217, 'OffshoreInsulationAerogelPipeInPipeNoneFifteenMm', 1, 0, 0, NULL, 0, 0),
(1218, 'OffshoreInsulationAerogelPipeInPipeNoneFiftyMm', 1, 0, 0, NULL, 0, 0),
(1219, 'OffshoreInsulationAerogelPipeInPipeNoneSeventyFiveMm', 1, 0, 0, NULL, 0, 0),
(1220, 'OffshoreInsulationAerogelPipeInPipeNoneTwentyFiveMm', 1, 0, 0, NULL, 0, 0),
(1221, 'OffshoreInsulationItpPipeInPipe', NULL, 0, 0, 'OffshoreInsulationItpPipeInPipe', 0, 0),
(1222, 'OffshoreInsulationItpPipeInPipeDiameter', 1, 0, 0, NULL, 0, 0),
(1223, 'OffshoreInsulationItpPipeInPipeNoneFifteenMm', 1, 0, 0, NULL, 0, 0),
(1224, 'OffshoreInsulationItpPipeInPipeNoneFiftyMm', 1, 0, 0, NULL, 0, 0),
(1225, 'OffshoreInsulationItpPipeInPipeNoneSeventyFiveMm', 1, 0, 0, NULL, 0, 0),
(1226, 'OffshoreInsulationItpPipeInPipeNoneTwentyFiveMm', 1, 0, 0, NULL, 0, 0),
(1227, 'OffshoreInsulationPufPipeInPipe', NULL, 0, 0, 'OffshoreInsulationPufPipeInPipe', 0, 0),
(1228, 'OffshoreInsulationPufPipeInPipeDiameter', 1, 0, 0, NULL, 0, 0),
(1229, 'OffshoreInsulationPufPipeInPipeNoneFifteenMm', 1, 0, 0, NULL, 0, 0),
(1230, 'OffshoreInsulationPufPipeInPipeNoneFiftyMm', 1, 0, 0, NULL, 0, 0),
(1231, 'OffshoreInsulationPufPipeInPipeNoneSeventyFiveMm', 1, 0, 0, NULL, 0, 0),
(1232, 'OffshoreInsulationPufPipeInPipeNoneTwentyFiveMm', 1, 0, 0, NULL, 0, 0),
(1233, 'OffshoreInsulationWetFoam', NULL, 0, 0, 'OffshoreInsulationWetFoam', 0, 0),
(1234, 'OffshoreInsulationWetFoamFifteenMm', 1, 0, 0, NULL, 0, 0),
(1235, 'OffshoreInsulationWetFoamFiftyMm', 1, 0, 0, NULL, 0, 0),
(1236, 'OffshoreInsulationWetFoamSeventyFiveMm', 1, 0, 0, NULL, 0, 0),
(1237, 'OffshoreInsulationWetFoamTwentyFiveMm', 1, 0, 0, NULL, 0, 0),
(1238, 'OffshoreLeanGasMolecularWeightForGasCases', 1, 0, 0, NULL, 0, 0),
(1239, 'OffshoreLeanGasMolecularWeightForOilCases', 1, 0, 0, NULL, 0, 0),
(1241, 'OffshoreMercuryConcentration', 1, 104000, 72000, NULL, 0, 0),
(1243, 'OffshoreOnstreamDays', 1, 24000, 6000, NULL, 0, 0),
(1247, 'OffshorePipelinesCarbonSteelPipeDiameter', 1, 0, 0, NULL, 0, 0),
(1248, 'OffshorePipelinesCarbonSteelPipePricePerTons', 1, 0, 0, NULL, 0, 0),
(1249, 'OffshorePipelinesPrice', NULL, 0, 0, 'OffshorePipelinesPrice', 0, 0),
(1266, 'OilExport_ElectricDriven_UR', 1, 0, 0, NULL, 0, 0),
(1267, 'OilExport_GasEngine_UR', NULL, 0, 0, 'tblTXGasEngines', 0, 0),
(1268, 'OilExport_LiquidMeters_Weights', NULL, 0, 0, 'TabTXLiquidMeter', 0, 0),
(1293, 'OnshoreBeamPump', 0, 0, 0, NULL, 0, 0),
(1300, 'OnshoreDownholeElectricPump', 0, 0, 0, NULL, 0, 0),
(1301, 'OnshoreDownholeHydraulicPump', 0, 0, 0, NULL, 0, 0),
(1308, 'OnshoreInsulationWetFoamFifteenMm', 1, 0, 0, NULL, 0, 0),
(1309, 'OnshoreInsulationWetFoamFiftyMm', 1, 0, 0, NULL, 0, 0),
(1310, 'OnshoreInsulationWetFoamSeventyFiveMm', 1, 0, 0, NULL, 0, 0),
(1311, 'OnshoreInsulationWetFoamTwentyFiveMm', 1, 0, 0, NULL, 0, 0),
(1312, 'OnshoreLeanGasMolecularWeightForGasCases', 1, 0, 0, NULL, 0, 0),
(1313, 'OnshoreLeanGasMolecularWeightForOilCases', 1, 0, 0, NULL, 0, 0),
(1315, 'OnshoreMercuryConcentration', 1, 104000, 72000, NULL, 0, 0),
(1317, 'OnshoreOnstreamDays', 1, 24000, 6000, NULL, 0, 0),
(1351, 'OtherMaterial', 1, 0, 0, NULL, 0, 0),
(1352, 'OtherMaterialAcidGasCase', 1, 0, 0, NULL, 0, 0),
(1353, 'OthersFabMhPerTon', 1, 0, 0, NULL, 0, 0),
(1354, 'OthersFabMhRate', 1, 27000, 12020, NULL, 0, 0),
(1372, 'PIPELINESIZING_MATERIALPROPERTIES', NULL, 0, 0, 'TabPLMaterialProperties', 0, 0),
(1373, 'PIPELINING_PROCESSING_COST_LNG_DEETHANISER_tonne', 1, 13000, 4010, NULL, 0, 0),
(1374, 'PIPELINING_PROCESSING_COST_LNG_DEMETHANISER_tonne', 1, 13000, 4010, NULL, 0, 0),
(1375, 'PIPELINING_PROCESSING_COST_LNG_STABILISER_tonne', 1, 13000, 4010, NULL, 0, 0),
(1376, 'PLETValveCost', NULL, 0, 0, 'TabPLETValveCost', 0, 0),
(1384, 'PLOnStationSafety', NULL, 0, 0, 'tblPLOnStationSafety', 0, 0),
(1394, 'PRDepuraterArea', NULL, 0, 0, 'tblPRDepuraterArea', 0, 0),
(1396, 'PRDepuraterPower', NULL, 0, 0, 'tblPRDepuraterPower', 0, 0),
(1397, 'PRDepuraterWeight', NULL, 0, 0, 'tblPRDepuraterWeight', 0, 0),
(1399, 'PRFlashDrumArea', NULL, 0, 0, 'tblPRFlashDrumArea', 0, 0),
(1401, 'PRFlashDrumWeight', NULL, 0, 0, 'tblPRFlashDrumWeight', 0, 0),
(1402, 'PRTiltedPlateSeparatorArea', NULL, 0, 0, 'tblPRTPSArea', 0, 0),
(1404, 'PRTiltedPlateSeparatorWeight', NULL, 0, 0, 'tblPRTPSWeight', 0, 0),
(1409, 'Percent', 1, 0, 0, NULL, 0, 0),
(1417, 'PhysicalProperties', NULL, 0, 0, 'PhysicalProperties', 0, 0),
(1437, 'PipelineBuriedBlastRock', 1, 0, 0, NULL, 0, 0),
(1438, 'PipelineBuriedImprovedAreasCountryside', 1, 0, 0, NULL, 0, 0),
(1439, 'PipelineBuriedImprovedAreasUrban', 1, 0, 0, NULL, 0, 0),
(1440, 'PipelineBuriedNormalUseClayNotRockyGeoTechLow', 1, 0, 0, NULL, 0, 0),
(1441, 'PipelineBuriedNormalUseClearRockyAreaGeoTechHigh', 1, 0, 0, NULL, 0, 0),
(1442, 'PipelineBuriedNormalUseSandySandstoneUnstableRock', 1, 0, 0, NULL, 0, 0),
(1443, 'PipelineBuriedVeryMushySwampyCultivated', 1, 0, 0, NULL, 0, 0),
(1444, 'PipelineConstructionFactorBuried', 1, 0, 0, NULL, 0, 0),
(1445, 'PipelineConstructionFactorElevated', 1, 0, 0, NULL, 0, 0),
(1446, 'PipelineConstructionFactorSurface', 1, 0, 0, NULL, 0, 0),
(1447, 'PipelineDesignMhsCrossings', 1, 0, 0, NULL, 0, 0),
(1448, 'PipelineDesignMhsLinePipe', 1, 0, 0, NULL, 0, 0),
(1449, 'PipelineDurBaseDesignMHs', 1, 0, 0, NULL, 0, 0),
(1450, 'PipelineElevatedBlastRock', 1, 0, 0, NULL, 0, 0),
(1451, 'PipelineElevatedImprovedAreasCountryside', 1, 0, 0, NULL, 0, 0),
(1452, 'PipelineElevatedImprovedAreasUrban', 1, 0, 0, NULL, 0, 0),
(1453, 'PipelineElevatedNormalUseClayNotRockyGeoTechLow', 1, 0, 0, NULL, 0, 0),
(1454, 'PipelineElevatedNormalUseClearRockyAreaGeoTechHigh', 1, 0, 0, NULL, 0, 0),
(1455, 'PipelineElevatedNormalUseSandySandstoneUnstableRock', 1, 0, 0, NULL, 0, 0),
(1456, 'PipelineElevatedVeryMushySwampyCultivated', 1, 0, 0, NULL, 0, 0),
(1457, 'PipelineSurfaceBlastRock', 1, 0, 0, NULL, 0, 0),
(1458, 'PipelineSurfaceImprovedAreasCountryside', 1, 0, 0, NULL, 0, 0),
(1459, 'PipelineSurfaceImprovedAreasUrban', 1, 0, 0, NULL, 0, 0),
(1460, 'PipelineSurfaceNormalUseClayNotRockyGeoTechLow', 1, 0, 0, NULL, 0, 0),
(1461, 'PipelineSurfaceNormalUseClearRockyAreaGeoTechHigh', 1, 0, 0, NULL, 0, 0),
(1462, 'PipelineSurfaceNormalUseSandySandstoneUnstableRock', 1, 0, 0, NULL, 0, 0),
(1463, 'PipelineSurfaceVeryMushySwampyCultivated', 1, 0, 0, NULL, 0, 0),
(1464, 'PipelineTerrainFactorBlastRock', 1, 0, 0, NULL, 0, 0),
(1465, 'PipelineTerrainFactorImprovedAreasCountryside', 1, 0, 0, NULL, 0, 0),
(1466, 'PipelineTerrainFactorImprovedAreasUrban', 1, 0, 0, NULL, 0, 0),
(1467, 'PipelineTerrainFactorNormalUseClayNotRockyGeoTechLow', 1, 0, 0, NULL, 0, 0),
(1468, 'PipelineTerrainFactorNormalUseClearRockyAreaGeoTechHigh', 1, 0, 0, NULL, 0, 0),
(1469, 'PipelineTerrainFactorNormalUseSandySandstoneUnstableRock', 1, 0, 0, NULL, 0, 0),
(1470, 'PipelineTerrainFactorVeryMushySwampyCultivated', 1, 0, 0, NULL, 0, 0),
(1491, 'PipingFabMhPerTon', 1, 0, 0, NULL, 0, 0),
(1492, 'PipingFabMhRate', 1, 27000, 12020, NULL, 0, 0),
(1493, 'PipingMaterial', 1, 0, 0, NULL, 0, 0),
(1494, 'PipingMaterialAcidGasCase', 1, 0, 0, NULL, 0, 0),
(1496, 'PlantCostAutoHighIntegration', NULL, 0, 0, 'tblRtfOnLoadControlTypeMin', 0, 0),
(1497, 'PlantCostCommsDataLink', 1, 0, 0, NULL, 0, 0),
(1498, 'PlantCostCommsLand', 1, 0, 0, NULL, 0, 0),
(1499, 'PlantCostCommsSatellite', 1, 0, 0, NULL, 0, 0),
(1500, 'PlantCostManual', NULL, 0, 0, 'tblRtfOnLoadControlTypeMin', 0, 0),
(1501, 'PlantCostProcessControlHigh', NULL, 0, 0, 'tblRtfOnLoadControlTypeMin', 0, 0),
(1505, 'PlatformControlsDiverlessOrHosFactor', 1, 0, 0, NULL, 0, 0),
(1506, 'PlatformControlsElectricBasicUnitRate', 1, 0, 0, NULL, 0, 0),
(1507, 'PlatformControlsGasLiftLineFactor', 1, 0, 0, NULL, 0, 0),
(1508, 'PlatformControlsHydraulicBasicUnitRate', 1, 0, 0, NULL, 0, 0),
(1509, 'PlatformControlsTestServiceLineFactor', 1, 0, 0, NULL, 0, 0),
(1514, 'PmMduPrXBak', 1, 0, 0, NULL, 0, 0),
(1515, 'PmPipSpoolPr', 1, 0, 0, NULL, 0, 0),
(1516, 'PmStlWrkPr', 1, 0, 0, NULL, 0, 0),
(1518, 'PowerCostDistribution', 1, 0, 0, NULL, 0, 0),
(1519, 'PowerCostEmergency', 1, 15000, 7010, NULL, 0, 0),
(1555, 'Power_MechanicalRating', NULL, 0, 0, 'Power_MechanicalRating', 0, 0),
(1556, 'Power_OffshoreConstructionMass', 1, 0, 0, NULL, 0, 0),
(1558, 'Power_OffshoreTransformerElectricPropulsionMass', 1, 0, 0, NULL, 0, 0),
(1561, 'PrefabricationLabourRatePerManHourElectrical', 1, 27000, 12020, NULL, 0, 0),
(1562, 'PrefabricationLabourRatePerManHourEquipment', 1, 27000, 12020, NULL, 0, 0),
(1563, 'PrefabricationLabourRatePerManHourInstruments', 1, 27000, 12020, NULL, 0, 0),
(1564, 'PrefabricationLabourRatePerManHourOthers', 1, 27000, 12020, NULL, 0, 0),
(1565, 'PrefabricationLabourRatePerManHourPiping', 1, 27000, 12020, NULL, 0, 0),
(1566, 'PrefabricationLabourRatePerManHourPipingCryogenic', 1, 27000, 12020, NULL, 0, 0),
(1567, 'PrefabricationLabourRatePerManHourSteel', 1, 27000, 12020, NULL, 0, 0),
(1568, 'PrefabricationLoadOut', 1, 0, 0, NULL, 0, 0),
(1569, 'PrefabricationManHourPerTonneElectrical', 1, 31000, 13020, NULL, 0, 0),
(1570, 'PrefabricationManHourPerTonneEquipment', 1, 31000, 13020, NULL, 0, 0),
(1571, 'PrefabricationManHourPerTonneInstruments', 1, 31000, 13020, NULL, 0, 0),
(1572, 'PrefabricationManHourPerTonneOthers', 1, 31000, 13020, NULL, 0, 0),
(1573, 'PrefabricationManHourPerTonnePiping', 1, 31000, 13020, NULL, 0, 0),
(1574, 'PrefabricationManHourPerTonneSteel', 1, 31000, 13020, NULL, 0, 0),
(1575, 'PrefabricationManhourPerUserTonnePipingCryogenic', 1, 31000, 13020, NULL, 0, 0),
(1576, 'PrimarySteelFabMhPerTon', 1, 0, 0, NULL, 0, 0),
(1577, 'PrimarySteelFabMhRate', 1, 27000, 12020, NULL, 0, 0),
(1578, 'PrimarySteelMaterial', 1, 0, 0, NULL, 0, 0),
(1579, 'PrimarySteelMaterialAcidGasCase', 1, 0, 0, NULL, 0, 0),
(1996, 'ProductionDeck_WHRCost_GreaterEqual8MW', 1, 0, 0, NULL, 0, 0),
(1997, 'ProductionDeck_WHRCost_LessThan8MW', 1, 0, 0, NULL, 0, 0),
(2005, 'ProjectContingency', 1, 0, 0, NULL, 0, 0),
(2006, 'ProjectManagement', 1, 0, 0, NULL, 0, 0),
(2007, 'ProjectManagementUnitRate', 1, 27000, 12020, NULL, 0, 0),
(2012, 'PumpCentrifugal2_Area', 1, 0, 0, NULL, 0, 0),
(2013, 'PumpCentrifugal2_InputPower_kW', 1, 0, 0, NULL, 0, 0),
(2014, 'PumpCentrifugal2_Weight', 1, 0, 0, NULL, 0, 0),
(2024, 'QCapexProjectContingencyRate', 1, 0, 0, NULL, 0, 0),
(2025, 'QCoolingSeawaterTemperature', 1, 17000, 8010, NULL, 0, 0),
(2026, 'QPipe_PipelineAlum', 1, 0, 0, NULL, 0, 0),
(2027, 'QPipe_PipelineCopper', 1, 0, 0, NULL, 0, 0),
(2028, 'QPipe_PipelineSS', 1, 0, 0, NULL, 0, 0),
(2029, 'QPipe_PipelineTitanium', 1, 0, 0, NULL, 0, 0),
(2030, 'QPipe_SteelPipeOffshore', 1, 0, 0, NULL, 0, 0),
(2031, 'QPipe_SteelPipePROACT', 1, 0, 0, NULL, 0, 0),
(2054, 'RegDemandInterpTableIndependentVar', NULL, 0, 0, 'TabPRControlCommPowerDemand', 0, 0),
(2066, 'RemoteControl_Size_te_Item', NULL, 0, 0, 'tblTFMassBLC', 0, 0),
(2070, 'RiserSystemCostUnitRateCostVsRisersX', NULL, 0, 0, 'RiserSystemCostUnitRateCostVsRisersX', 0, 0),
(2071, 'RiserSystemCostUnitRateCostVsRisersY', 1, 0, 0, NULL, 0, 0),
(2072, 'RiserSystemCostUnitRateCostVsRisersZ', 1, 0, 0, NULL, 0, 0),
(2075, 'RockDumpVesselCost', 1, 0, 0, NULL, 0, 0),
(2076, 'RockInstallVslMobDemob', 1, 0, 0, NULL, 0, 0),
(2078, 'RtfOnAirSeparationUnitSize', NULL, 0, 0, 'tblRtfOnAirSeparationUnitSize', 0, 0),
(2079, 'RtfOnSafety_VarRange', NULL, 0, 0, 'tblRtfOnSafety', 0, 0),
(2080, 'RtfOnUtilFG_VarRange', NULL, 0, 0, 'tblRtfOnUtilFG', 0, 0),
(2081, 'RtfOnUtilHM_VarLimit', NULL, 0, 0, 'tblRtfOnUtilHM', 0, 0),
(2115, 'SKIDTYPEP2MWF', NULL, 0, 0, 'tblWIFineFilterWeights', 0, 0),
(2116, 'SKIDTYPEP2MWVD', NULL, 0, 0, 'tblWIVacuumDeaeratorWeights', 0, 0),
(2134, 'ScrapSteelRateWeight', 1, 13000, 4010, NULL, 0, 0),
(2135, 'ScrubberDesignFactorK', 1, 0, 0, NULL, 0, 0),
(2137, 'SecondarySteelFabMhPerTon', 1, 0, 0, NULL, 0, 0),
(2138, 'SecondarySteelFabMhRate', 1, 27000, 12020, NULL, 0, 0),
(2139, 'SecondarySteelMaterial', 1, 0, 0, NULL, 0, 0),
(2140, 'SecondarySteelMaterialAcidGasCase', 1, 0, 0, NULL, 0, 0),
(2156, 'ShoreApproachMaterials', NULL, 0, 0, 'tblMatShoreApproach', 0, 0),
(2157, 'ShoreApproachOnshoreConstructionBeach', 1, 0, 0, NULL, 0, 0),
(2158, 'ShoreApproachOnshoreConstructionCliffSeawall', 1, 0, 0, NULL, 0, 0),
(2159, 'ShoreApproachOnshoreConstructionFjord', 1, 0, 0, NULL, 0, 0),
(2161, 'SkidInstallationFabricationRateData', 1, 31000, 13010, NULL, 0, 0),
(2162, 'SkidInstallationLabourRateData', 1, 27000, 12020, NULL, 0, 0),
(2163, 'Skid_UCL_CoolC_UCooling', NULL, 0, 0, 'tblUtilitiesCoolingMedium', 0, 0),
(2164, 'Skid_UFS_FlareS_UFlareR', NULL, 0, 0, 'tblUtilitiesFlareSystem', 0, 0),
(2165, 'Skid_UHM_HeatS_GasH', NULL, 0, 0, 'tblUtilitiesHeatingMedium', 0, 0),
(2166, 'Skid_UPW_HydC_UdropIn', NULL, 0, 0, 'tblUtilitiesProducedWater', 0, 0),
(2167, 'Skid_USL_SeaS_ESeaR', NULL, 0, 0, 'tblUtilitiesSeaWaterLiftSystem', 0, 0),
(2180, 'SteelConstructionCost_BuriedArcticTundra', 1, 0, 0, NULL, 0, 0),
(2181, 'SteelConstructionCost_BuriedDesert', 1, 0, 0, NULL, 0, 0),
(2182, 'SteelConstructionCost_BuriedGrassland', 1, 0, 0, NULL, 0, 0),
(2183, 'SteelConstructionCost_BuriedJungle', 1, 0, 0, NULL, 0, 0),
(2184, 'SteelConstructionCost_BuriedMountainous', 1, 0, 0, NULL, 0, 0),
(2185, 'SteelConstructionCost_BuriedSwamp', 1, 0, 0, NULL, 0, 0),
(2186, 'SteelConstructionCost_BuriedUrban', 1, 0, 0, NULL, 0, 0),
(2187, 'SteelConstructionCost_ElevatedArcticTundra', 1, 0, 0, NULL, 0, 0),
(2188, 'SteelConstructionCost_ElevatedDesert', 1, 0, 0, NULL, 0, 0),
(2189, 'SteelConstructionCost_ElevatedGrassland', 1, 0, 0, NULL, 0, 0),
(2190, 'SteelConstructionCost_ElevatedJungle', 1, 0, 0, NULL, 0, 0),
(2191, 'SteelConstructionCost_ElevatedMountainous', 1, 0, 0, NULL, 0, 0),
(2192, 'SteelConstructionCost_ElevatedSwamp', 1, 0, 0, NULL, 0, 0),
(2193, 'SteelConstructionCost_ElevatedUrban', 1, 0, 0, NULL, 0, 0),
(2194, 'SteelConstructionCost_SurfaceArcticTundra', 1, 0, 0, NULL, 0, 0),
(2195, 'SteelConstructionCost_SurfaceDesert', 1, 0, 0, NULL, 0, 0),
(2196, 'SteelConstructionCost_SurfaceGrassland', 1, 0, 0, NULL, 0, 0),
(2197, 'SteelConstructionCost_SurfaceJungle', 1, 0, 0, NULL, 0, 0),
(2198, 'SteelConstructionCost_SurfaceMountainous', 1, 0, 0, NULL, 0, 0),
(2199, 'SteelConstructionCost_SurfaceSwamp', 1, 0, 0, NULL, 0, 0),
(2200, 'SteelConstructionCost_SurfaceUrban', 1, 0, 0, NULL, 0, 0),
(2201, 'SteelConstruction_ConstructionFactorBuriedArcticTundra', 1, 0, 0, NULL, 0, 0),
(2202, 'SteelConstruction_ConstructionFactorBuriedDesert', 1, 0, 0, NULL, 0, 0),
(2203, 'SteelConstruction_ConstructionFactorBuriedGrassland', 1, 0, 0, NULL, 0, 0),
(2204, 'SteelConstruction_ConstructionFactorBuriedJungle', 1, 0, 0, NULL, 0, 0),
(2205, 'SteelConstruction_ConstructionFactorBuriedMountainous', 1, 0, 0, NULL, 0, 0),
(2206, 'SteelConstruction_ConstructionFactorBuriedSwamp', 1, 0, 0, NULL, 0, 0),
(2207, 'SteelConstruction_ConstructionFactorBuriedUrban', 1, 0, 0, NULL, 0, 0),
(2208, 'SteelConstruction_ConstructionFactorElevatedArcticTundra', 1, 0, 0, NULL, 0, 0),
(2209, 'SteelConstruction_ConstructionFactorElevatedDesert', 1, 0, 0, NULL, 0, 0),
(2210, 'SteelConstruction_ConstructionFactorElevatedGrassland', 1, 0, 0, NULL, 0, 0),
(2211, 'SteelConstruction_ConstructionFactorElevatedJungle', 1, 0, 0, NULL, 0, 0),
(2212, 'SteelConstruction_ConstructionFactorElevatedMountainous', 1, 0, 0, NULL, 0, 0),
(2213, 'SteelConstruction_ConstructionFactorElevatedSwamp', 1, 0, 0, NULL, 0, 0),
(2214, 'SteelConstruction_ConstructionFactorElevatedUrban', 1, 0, 0, NULL, 0, 0),
(2215, 'SteelConstruction_ConstructionFactorSurfaceArcticTundra', 1, 0, 0, NULL, 0, 0),
(2216, 'SteelConstruction_ConstructionFactorSurfaceDesert', 1, 0, 0, NULL, 0, 0),
(2217, 'SteelConstruction_ConstructionFactorSurfaceGrassland', 1, 0, 0, NULL, 0, 0),
(2218, 'SteelConstruction_ConstructionFactorSurfaceJungle', 1, 0, 0, NULL, 0, 0),
(2219, 'SteelConstruction_ConstructionFactorSurfaceMountainous', 1, 0, 0, NULL, 0, 0),
(2220, 'SteelConstruction_ConstructionFactorSurfaceSwamp', 1, 0, 0, NULL, 0, 0),
(2221, 'SteelConstruction_ConstructionFactorSurfaceUrban', 1, 0, 0, NULL, 0, 0),
(2236, 'SteelConstruction_TerrainFactorArcticTundra', 1, 0, 0, NULL, 0, 0),
(2237, 'SteelConstruction_TerrainFactorDesert', 1, 0, 0, NULL, 0, 0),
(2238, 'SteelConstruction_TerrainFactorGrassland', 1, 0, 0, NULL, 0, 0),
(2239, 'SteelConstruction_TerrainFactorJungle', 1, 0, 0, NULL, 0, 0),
(2240, 'SteelConstruction_TerrainFactorMountains', 1, 0, 0, NULL, 0, 0),
(2241, 'SteelConstruction_TerrainFactorSwamp', 1, 0, 0, NULL, 0, 0),
(2242, 'SteelConstruction_TerrainFactorUrban', 1, 0, 0, NULL, 0, 0),
(2243, 'SteelOffshoreCost', 1, 13000, 4010, NULL, 0, 0),
(2245, 'SteelPriceLatest', 1, 13000, 4010, NULL, 0, 0),
(2258, 'SupplyVesselCostUnitRate', 1, 0, 0, NULL, 0, 0),
(2259, 'SurveyMobDemob', 1, 0, 0, NULL, 0, 0),
(2260, 'SurveyVesselCostUnitRate', 1, 0, 0, NULL, 0, 0),
(2271, 'TGD_10004601_VesselWeight', 1, 13000, 4010, NULL, 0, 0),
(2272, 'TGD_10004701_CoolerWeight', 1, 13000, 4010, NULL, 0, 0),
(2273, 'TGD_10004801_PumpWeight', 1, 13000, 4010, NULL, 0, 0),
(2274, 'TGD_10004901_ReactorWeight', 1, 13000, 4010, NULL, 0, 0),
(2275, 'TGD_10005001_TowerWeight', 1, 13000, 4010, NULL, 0, 0),
(2277, 'TGD_601011_Power', 1, 0, 0, NULL, 0, 0),
(2278, 'TGD_601012_Weight', 1, 0, 0, NULL, 0, 0),
(2279, 'TGD_601013_Area', 1, 0, 0, NULL, 0, 0),
(2283, 'TLPFacCost_ProdPlatRegasPlatformOffshore_ServiceandUtilityRack_PlatformProcess_TLPTemplateConstuctedHull_kPEtwo_per_te', 1, 13000, 4010, NULL, 0, 0),
(2294, 'TOPTURBINERATES', 1, 0, 0, NULL, 0, 0),
(2305, 'TabPRChemicalInjection_OilStorageChemicalGroup', 1, 0, 0, NULL, 0, 0),
(2306, 'TabPRChemicalInjection_OtherStorageChemicalGroup', 1, 0, 0, NULL, 0, 0),
(2307, 'TabPRChemicalInjection_WaterStorageChemicalGroup', 1, 0, 0, NULL, 0, 0),
(2308, 'TabPRChemicalInjection_WellpadsStorageChemicalGroup', 1, 0, 0, NULL, 0, 0),
(2310, 'TabPRUtilities_ClosedDrain_DisposalWaterDispWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2311, 'TabPRUtilities_ClosedDrain_ExportPumpGasWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2312, 'TabPRUtilities_ClosedDrain_ExportPumpLPGWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2313, 'TabPRUtilities_ClosedDrain_ExportPumpsNGLWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2314, 'TabPRUtilities_ClosedDrain_ExportPumpsOilWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2315, 'TabPRUtilities_ClosedDrain_FlowlineManifoldsWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2316, 'TabPRUtilities_ClosedDrain_GasCompWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2317, 'TabPRUtilities_ClosedDrain_GasProcAmineWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2318, 'TabPRUtilities_ClosedDrain_GasProcCoolWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2319, 'TabPRUtilities_ClosedDrain_GasProcDehyWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2320, 'TabPRUtilities_ClosedDrain_GasProcGlyDehyWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2321, 'TabPRUtilities_ClosedDrain_GasProcHgWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2322, 'TabPRUtilities_ClosedDrain_GasProcLPSepWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2323, 'TabPRUtilities_ClosedDrain_GasProcLTSWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2324, 'TabPRUtilities_ClosedDrain_GasProcMoleWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2325, 'TabPRUtilities_ClosedDrain_GasProcNGLWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2326, 'TabPRUtilities_ClosedDrain_GasProcReFridgeWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2327, 'TabPRUtilities_ClosedDrain_GasProcSDrainWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2328, 'TabPRUtilities_ClosedDrain_GasProcSepWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2329, 'TabPRUtilities_ClosedDrain_GasProcSulphurPlantWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2330, 'TabPRUtilities_ClosedDrain_GasProcTGTreaterWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2331, 'TabPRUtilities_ClosedDrain_GasProcZincWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2332, 'TabPRUtilities_ClosedDrain_LiquidExportWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2333, 'TabPRUtilities_ClosedDrain_LiquidStorageAboveGroundWeight_te_per_m3', 1, 0, 0, NULL, 0, 0),
(2334, 'TabPRUtilities_ClosedDrain_OilProcCoolingWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2335, 'TabPRUtilities_ClosedDrain_OilProcDeHDesaltWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2336, 'TabPRUtilities_ClosedDrain_OilProcDeHRegVesselWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2337, 'TabPRUtilities_ClosedDrain_OilProcDesaltTankWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2338, 'TabPRUtilities_ClosedDrain_OilProcDesaltWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2339, 'TabPRUtilities_ClosedDrain_OilProcHeatNodeWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2340, 'TabPRUtilities_ClosedDrain_OilProcSepWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2341, 'TabPRUtilities_ClosedDrain_PowerGenWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2342, 'TabPRUtilities_ClosedDrain_SteamProductionWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2344, 'TabPRUtilities_DieselFuelStorage_Firefighting_te_per_te', 1, 0, 0, NULL, 0, 0),
(2345, 'TabPRUtilities_DieselFuelStorage_PowerGen_te_per_te', 1, 0, 0, NULL, 0, 0),
(2347, 'TabPRUtilities_FirefightingWt', NULL, 0, 0, 'TabPRSafety', 0, 0),
(2349, 'TabPRUtilities_FuelGas_GasCompWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2350, 'TabPRUtilities_FuelGas_GasProcAmineTreatWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2351, 'TabPRUtilities_FuelGas_GasProcGlyDehyWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2352, 'TabPRUtilities_FuelGas_GasProcMolSieveWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2353, 'TabPRUtilities_FuelGas_OilProcDehRegVesselWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2354, 'TabPRUtilities_FuelGas_OilProcHeatNodeWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2355, 'TabPRUtilities_FuelGas_OilProcSepWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2356, 'TabPRUtilities_FuelGas_PowerGenWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2357, 'TabPRUtilities_FuelGas_SteamGenerationWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2358, 'TabPRUtilities_FuelGas_SteamOilWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2359, 'TabPRUtilities_FuelGas_WaterInjWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2365, 'TabPRUtilities_ReliefFlare_CO2Weight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2366, 'TabPRUtilities_ReliefFlare_DisposalWaterDispWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2367, 'TabPRUtilities_ReliefFlare_ExportPumpGasWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2368, 'TabPRUtilities_ReliefFlare_FlowlineManifoldsWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2369, 'TabPRUtilities_ReliefFlare_GasCompWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2370, 'TabPRUtilities_ReliefFlare_GasMeteringWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2371, 'TabPRUtilities_ReliefFlare_GasPipelinePumpsWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2372, 'TabPRUtilities_ReliefFlare_GasProcAmineTreatWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2373, 'TabPRUtilities_ReliefFlare_GasProcCoolingWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2374, 'TabPRUtilities_ReliefFlare_GasProcDehyWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2375, 'TabPRUtilities_ReliefFlare_GasProcGlyDehyWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2376, 'TabPRUtilities_ReliefFlare_GasProcLPSepWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2377, 'TabPRUtilities_ReliefFlare_GasProcLTSWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2378, 'TabPRUtilities_ReliefFlare_GasProcMolSieveWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2379, 'TabPRUtilities_ReliefFlare_GasProcNGLWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2380, 'TabPRUtilities_ReliefFlare_GasProcRefrigeWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2381, 'TabPRUtilities_ReliefFlare_GasProcS_RemovalWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2382, 'TabPRUtilities_ReliefFlare_GasProcSepWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2383, 'TabPRUtilities_ReliefFlare_GasProcTGTreaterWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2384, 'TabPRUtilities_ReliefFlare_GasProcTurbExpWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2385, 'TabPRUtilities_ReliefFlare_LiquidExportWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2386, 'TabPRUtilities_ReliefFlare_LiquidStorageAbovegroundWeight_te_per_m3', 1, 0, 0, NULL, 0, 0),
(2387, 'TabPRUtilities_ReliefFlare_N2ProdWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2388, 'TabPRUtilities_ReliefFlare_NGLPipelineWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2389, 'TabPRUtilities_ReliefFlare_OilPipelineWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2390, 'TabPRUtilities_ReliefFlare_OilProcCoolingWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2391, 'TabPRUtilities_ReliefFlare_OilProcDeHydRegVesselWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2392, 'TabPRUtilities_ReliefFlare_OilProcDehDesaltWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2393, 'TabPRUtilities_ReliefFlare_OilProcDesaltTankWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2394, 'TabPRUtilities_ReliefFlare_OilProcDesaltWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2395, 'TabPRUtilities_ReliefFlare_OilProcHeatNodeWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2396, 'TabPRUtilities_ReliefFlare_OilProcSepWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2397, 'TabPRUtilities_ReliefFlare_PowerGenWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2398, 'TabPRUtilities_ReliefFlare_SteamProductionWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2399, 'TabPRUtilities_ReliefFlare_ZincTreatWeight_te_per_te', 1, 0, 0, NULL, 0, 0),
(2423, 'TechGlobalTabGasPropsElectricCompressorCentrifugal', 1, 0, 0, NULL, 0, 0),
(2424, 'TechGlobalTabGasPropsElectricCompressorReciprocating', 1, 0, 0, NULL, 0, 0),
(2425, 'TenderAssistedRigWithDieselEngine_250T_put', 1, 13000, 4010, NULL, 0, 0),
(2426, 'TenderAssistedRig_250T_put', 1, 13000, 4010, NULL, 0, 0),
(2440, 'TestingAndCommissioningEquipmentCost', 1, 0, 0, NULL, 0, 0),
(2441, 'TestingCommissioningEquipment', 1, 0, 0, NULL, 0, 0),
(2443, 'TimeFactorArctic', 1, 0, 0, NULL, 0, 0),
(2444, 'TimeFactorInPolarIce', 1, 0, 0, NULL, 0, 0),
(2445, 'TimeFactorMangrove', 1, 0, 0, NULL, 0, 0),
(2446, 'TimeFactorMarine', 1, 0, 0, NULL, 0, 0),
(2447, 'TimeFactorOnshore', 1, 0, 0, NULL, 0, 0),
(2448, 'TimeFactorRugged', 1, 0, 0, NULL, 0, 0),
(2449, 'TimeFactorTransition', 1, 0, 0, NULL, 0, 0),
(2451, 'TopCost_Factor_UAvFuel', 1, 13000, 4010, NULL, 0, 0),
(2452, 'TopCost_Factor_UCheI', 1, 13000, 4010, NULL, 0, 0),
(2453, 'TopCost_Factor_UCloseD', 1, 13000, 4010, NULL, 0, 0),
(2454, 'TopCost_Factor_UCoolingMedium', 1, 13000, 4010, NULL, 0, 0),
(2455, 'TopCost_Factor_UDieselS', 1, 13000, 4010, NULL, 0, 0),
(2456, 'TopCost_Factor_UFirefi', 1, 13000, 4010, NULL, 0, 0),
(2457, 'TopCost_Factor_UFuelGas', 1, 13000, 4010, NULL, 0, 0),
(2458, 'TopCost_Factor_UHeatingMedium', 1, 13000, 4010, NULL, 0, 0),
(2459, 'TopCost_Factor_UHvac', 1, 13000, 4010, NULL, 0, 0),
(2460, 'TopCost_Factor_UInertGas', 1, 13000, 4010, NULL, 0, 0),
(2461, 'TopCost_Factor_UInstruP', 1, 13000, 4010, NULL, 0, 0),
(2462, 'TopCost_Factor_ULifeB', 1, 13000, 4010, NULL, 0, 0),
(2463, 'TopCost_Factor_UMechH', 1, 13000, 4010, NULL, 0, 0),
(2464, 'TopCost_Factor_UOpenD', 1, 13000, 4010, NULL, 0, 0),
(2465, 'TopCost_Factor_UOthU', 1, 13000, 4010, NULL, 0, 0),
(2466, 'TopCost_Factor_UPotabW', 1, 13000, 4010, NULL, 0, 0),
(2467, 'TopCost_Factor_UProducedWater', 1, 13000, 4010, NULL, 0, 0),
(2468, 'TopCost_Factor_USeawaterLift', 1, 13000, 4010, NULL, 0, 0),
(2469, 'TopCost_Factor_USevT', 1, 13000, 4010, NULL, 0, 0),
(2470, 'TransportationCost_ConstantPerMass', 1, 13000, 4010, NULL, 0, 0),
(2472, 'TurbineGeneratorDriveFaultTolerant', NULL, 0, 0, 'FaultTolerantTurbine', 0, 0),
(2473, 'TurbineMechanicalDriveFaultTolerant', NULL, 0, 0, 'FaultTolerantTurbineMechanicalDrive', 0, 0),
(2474, 'UnitRate_Contingency', 1, 13000, 4010, NULL, 0, 0),
(2475, 'UnitRate_ContractorMargin', 1, 13000, 4010, NULL, 0, 0),
(2476, 'UnitRate_Engineering', 1, 13000, 4010, NULL, 0, 0),
(2477, 'UnitRate_Labour', 1, 13000, 4010, NULL, 0, 0),
(2478, 'UnitRate_Materials', 1, 13000, 4010, NULL, 0, 0),
(2493, 'VapourisationExportLNGFootprintConversionRatio', 1, 95000, 63010, NULL, 0, 0),
(2510, 'WasteHeatRecovery_Onshore_HeatRecCost_GE8MW', 1, 0, 0, NULL, 0, 0),
(2511, 'WasteHeatRecovery_Onshore_HeatRecCost_LT8MW', 1, 0, 0, NULL, 0, 0),
(2515, 'WellHeadHUCRateNotOffshore', 1, 0, 0, NULL, 0, 0),
(2516, 'WellHeadHUCRateOffshore', 1, 0, 0, NULL, 0, 0),
(2529, 'WorkoverRigWithDieselEngine_250T_put', 1, 13000, 4010, NULL, 0, 0),
(2530, 'WorkoverRig_250T_put', 1, 13000, 4010, NULL, 0, 0),
(2531, '_COST_REGIONAL_HEAT_EXCHANGER', 1, 13000, 4010, NULL, 0, 0),
(2532, '_COST_REGIONAL_HORIZONTAL_VESSEL', 1, 13000, 4010, NULL, 0, 0),
(2533, '_COST_REGIONAL_PUMP', 1, 13000, 4010, NULL, 0, 0),
(2534, '_COST_REGIONAL_REBOILER', 1, 13000, 4010, NULL, 0, 0),
(2535, '_COST_REGIONAL_TOWER_VESSEL', 1, 13000, 4010, NULL, 0, 0),
(2536, '_Cost_Shell_Steel_Cost_Factor', 1, 0, 0, NULL, 0, 0),
(2537, '_Cost_Supply_Fabrication_Steel_Material_Weight', 1, 13000, 4010, NULL, 0, 0),
(2540, '_ELLETT_PUMPS_REFLUX_AREAM2', 1, 0, 0, NULL, 0, 0),
(2541, '_ELLETT_PUMPS_REFLUX_POWERKW', 1, 0, 0, NULL, 0, 0),
(2542, '_ELLETT_PUMPS_REFLUX_WEIGHTTE', 1, 0, 0, NULL, 0, 0),
(2609, 'tblRtfOnMassBLC', NULL, 0, 0, 'tblRtfOnMassBLC', 0, 0),
(2610, 'tblRtfOnMassCCS', NULL, 0, 0, 'tblRtfOnMassCCS', 0, 0),
(2611, 'tblRtfOnMassDCS', NULL, 0, 0, 'tblRtfOnMassDCS', 0, 0),
(2621, 'tblUtilities_to_TabProjSite_when_CoolingMedium', NULL, 0, 0, 'tblUtilitiesCoolingMedium', 0, 0),
(2622, 'tblUtilities_to_TabProjeSite_when_HeatingMedium', NULL, 0, 0, 'tblUtilitiesHeatingMedium', 0, 0),
(2623, 'tblWI_FineFilterWeights', NULL, 0, 0, 'tblWIFineFilterWeights', 0, 0),
(2624, 'tblWI_VacuumDeaeratorWeights', NULL, 0, 0, 'tblWIVacuumDeaeratorWeights', 0, 0),
(2633, 'CostDatabaseLookupTableHipps', NULL, 0, 0, 'CostDatabaseLookupTableHipps', 0, 0),
(2634, 'CostDatabaseLookupTableHippsPressureColumn', 1, 0, 0, NULL, 0, 0),
(2635, 'CostDatabaseLookupTableHippsUnitRateColumn', 1, 0, 0, NULL, 0, 0),
(2638, 'InfrastructureConstructionCampSinglePhase', 0, 0, 0, NULL, 0, 0),
(2639, 'InfrastructureConstructionCampDuration', NULL, 0, 0, 'tblIFConstructionCampSize', 0, 0),
(2640, 'HousingSelected', 0, 0, 0, NULL, 0, 0),
(2642, 'DrillingRigDepthLimit', 1, 0, 0, NULL, 0, 0),
(5041, 'DataItem5041', 1, 19000, 10020, NULL, 0, 0),
(5051, 'DataItem5051', NULL, 0, 0, 'DataItem5051', 0, 0),
(9695, 'DataItem9695', 1, 13000, 4010, NULL, 0, 0),
(100546, 'TabOSOnshore.Capital_Equipment_Report.E_Multiphase_Meter_selected', NULL, 0, 0, 'Capital_Equipment_Report', 0, 0),
(100560, 'tblTXMicroturbines.Equipment_Description', NULL, 0, 0, 'tblTXMicroturbines', 0, 0),
(100752, 'tblTXGasEngines.Equipment_Description', NULL, 0, 0, 'tblTXGasEngines', 0, 0),
(100798, 'TabGEGlobal.Oil_Manifold_Sizing.E_Flowrate', NULL, 0, 0, 'TabWEManifoldLiquidWeight', 0, 0),
(100799, 'TabGEGlobal.Gas_Manifold_Sizing.E_Flowrate', NULL, 0, 0, 'TabWEManifoldGasWeight', 0, 0),
(100802, 'TabGEGlobal.Wellpad_Power_Distribution.E_Power_requirements', NULL, 0, 0, 'TabWEPowerDistribution', 0, 0),
(100826, 'tblPL_Global.VehicularPercentOfFoundation', 1, 0, 0, NULL, 0, 0),
(100827, 'tblPL_Global.VehicularFixedAreaM2', 1, 6000, 2000, NULL, 0, 0),
(100828, 'tblPL_Global.BuildingsPercentOfFoundation', 1, 0, 0, NULL, 0, 0),
(100829, 'tblPL_Global.BuildingsFixedAreaM2', 1, 6000, 2000, NULL, 0, 0),
(100830, 'tblPL_Global.PlotPercentOfFoundation', 1, 0, 0, NULL, 0, 0),
(100831, 'tblPL_Global.PlotFixedAreaM2', 1, 6000, 2000, NULL, 0, 0),
(100889, 'TabSSUmbilical.tblCSMaterialsData', 1, 0, 0, NULL, 0, 0),
(100890, 'TabSSUmbilical.tblDuplexMaterialsData', 1, 0, 0, NULL, 0, 0),
(100891, 'TabSSUmbilical.tblSuperDuplexMaterialsData', 1, 0, 0, NULL, 0, 0),
(100892, 'TabSSUmbilical.tblThermoplasticMaterialsData', 1, 0, 0, NULL, 0, 0),
(100893, 'TabGengInput.UseBasicControlMethod', 0, 0, 0, NULL, 0, 0),
(100894, 'TabGengInput.UseConventionalControlMethod', 0, 0, 0, NULL, 0, 0),
(100895, 'TabGengInput.UseSatelliteCommunication', 0, 0, 0, NULL, 0, 0),
(100896, 'TabGengInput.UseMicrowaveCommunication', 0, 0, 0, NULL, 0, 0),
(100906, 'tblSSTXMPPControl.MSCInvCostList', NULL, 0, 0, 'tblSSTXMPPControl', 0, 0),
(100969, 'tblSSTXMPPDrive.InvCostList', NULL, 0, 0, 'tblSSTXMPPDrive', 0, 0),
(100994, 'TabOSWellpadEquipment.Equipment_Parameters.E_Prod_inlet_diameter', NULL, 0, 0, 'tblWEPigLaunch', 0, 0),
(100995, 'tblSSTXMPPEquipment.tblTransformerCP', 1, 15000, 7020, NULL, 0, 0),
(101006, 'DataBase.MaterialSteelcsGBS', 1, 13000, 4010, NULL, 0, 0),
(101007, 'DataBase.MaterialSteelcs', 1, 13000, 4010, NULL, 0, 0),
(101009, 'DatabaseEconomic.ScrapSteelStd', 1, 13000, 4010, NULL, 0, 0),
(101011, 'TechnicalGlobalGlobalGlobalNumberValues.OilDesignPressureBarg', 1, 19000, 10010, NULL, 0, 0),
(101012, 'TechnicalGlobalGlobalGlobalNumberValues.GasDesignPressureBarg', 1, 19000, 10010, NULL, 0, 0),
(101013, 'TechnicalOnshoreGlobalOilProcessingNumberValues.WaterInletTempC', 1, 17000, 8010, NULL, 0, 0),
(101014, 'QuestorCostData.Cost.D_Weight_coat_rates', NULL, 0, 0, NULL, 0, 0),
(101015, 'QuestorCostData.Cost.D_Weight_coat_rates_diameter', 1, 0, 0, NULL, 0, 0),
(101016, 'QuestorCostData.Cost.D_Weight_coat_rates_rate', 1, 0, 0, NULL, 0, 0),
(101017, 'QuestorCostData.Cost.D_Microturbines_offshore_Power_generation', NULL, 0, 0, NULL, 0, 0),
(101018, 'QuestorCostData.Cost.D_Microturbines_offshore_Power_generation_power', 1, 0, 0, NULL, 0, 0),
(101019, 'QuestorCostData.Cost.D_Power_generation_record_of_cost_estimates_from_previous_projects', NULL, 0, 0, NULL, 0, 0),
(101020, 'QuestorCostData.Cost.D_Power_generation_rate_per_k_power', 1, 0, 0, NULL, 0, 0),
(101021, 'QuestorCostData.Cost.B_Gas_engine_generators_offshore_Power_generation', NULL, 0, 0, NULL, 0, 0),
(101022, 'QuestorCostData.Cost.B_Gas_engine_generators_offshore_Power_generation_power', 1, 0, 0, NULL, 0, 0),
(101023, 'QuestorCostData.Cost.D_Power_generation_rate_per_l_power', NULL, 0, 0, NULL, 0, 0),
(101024, 'QuestorCostData.Cost.D_Power_generation_rate_per_l_area', 1, 0, 0, NULL, 0, 0),
(101025, 'QuestorCostData.Cost.D_Power_generation_rate_per_l_weight', 1, 0, 0, NULL, 0, 0),
(101026, 'QuestorCostData.Cost.D_Power_generation_rate_per_l_costs', 1, 0, 0, NULL, 0, 0),
(101028, 'QuestorCostData.Tech.W_Emer_power_area_size_power_power', 1, 0, 0, NULL, 0, 0),
(101029, 'QuestorCostData.Tech.W_Emer_power_area_size_Plot_plan_area_Plot_plan_area_m2', 1, 0, 0, NULL, 0, 0),
(101030, 'QuestorCostData.Tech.W_Emer_power_area_size_Weight_te_Weight_te', 1, 0, 0, NULL, 0, 0),
(101031, 'GlobalDataItem.SchFixed', 1, 0, 0, NULL, 0, 0),
(101032, 'GlobalDataItem.FinistToStartBoolean', 1, 0, 0, NULL, 0, 0),
(101033, 'GlobalDataItem.ActTextName', 1, 0, 0, NULL, 0, 0),
(101034, 'DataItems.PnPowerGeneratorModelMass', NULL, 0, 0, NULL, 0, 0),
(101035, 'DataItems.iPnPowerGeneratorModel', 1, 0, 0, NULL, 0, 0),
(101036, 'DataItems.iPnPowerGeneratorWeights', 1, 0, 0, NULL, 0, 0),
(101040, 'DataItems.iPnPowerSwitchBoardModel', 1, 0, 0, NULL, 0, 0),
(101041, 'DataItems.iPnPowerSwitchBoardWeights', 1, 0, 0, NULL, 0, 0),
(101071, 'DataItemId.ItemId_TblPLOnStationSafety_658700', NULL, 0, 0, 'tblPLOnStationSafety', 0, 0),
(101073, 'DataItemId.SolarPauxBatteryAutonomy', 1, 22000, 6030, NULL, 0, 0),
(101074, 'DataItemId.SolarPauxDischargeCapacity', 1, 0, 0, NULL, 0, 0),
(101075, 'DataItemId.SolarPauxSolarIrradianceNOCT', 1, 49000, 29000, NULL, 0, 0),
(101076, 'DataItemId.SolarPauxDeratingFactor', 1, 0, 0, NULL, 0, 0),
(101077, 'DataItemId.SolarPauxPmax', 1, 15000, 7000, NULL, 0, 0),
(101078, 'DataItemId.SolarPauxPanelSurfaceShape', 1, 6000, 2000, NULL, 0, 0),
(101079, 'DataItemId.SolarPauxOperationTime', 1, 0, 0, NULL, 0, 0),
(101080, 'DataItemId.SolarPauxInverterEfficiency', 1, 0, 0, NULL, 0, 0),
(101090, 'TechnicalDataID.J5CutLegsLong', 1, 0, 0, NULL, 0, 0),
(101092, 'TechnicalDataID.J5CutConLong', 1, 0, 0, NULL, 0, 0),
(101094, 'TechnicalDataID.J5CutRisLong', 1, 0, 0, NULL, 0, 0),
(101096, 'TechnicalDataID.J5CutTubLong', 1, 0, 0, NULL, 0, 0),
(101098, 'TechnicalDataID.J5CutLftLong', 1, 0, 0, NULL, 0, 0),
(101101, 'TechnicalDataID.J5FrameSplitLong', 1, 0, 0, NULL, 0, 0),
(101104, 'TechnicalDataID.J5DaysDSVSupportLong', 1, 0, 0, NULL, 0, 0),
(101105, 'TechnicalDataID.J5DaysCSVSupportLong', 1, 0, 0, NULL, 0, 0),
(101114, 'TechnicalDataID.J5FrameCutLong', 1, 0, 0, NULL, 0, 0),
(101116, 'TechnicalDataID.J5FrameCutDeepLong', 1, 0, 0, NULL, 0, 0),
(101131, 'TopsideTechnicalSettings.ExtraMobDemobDaysDSV', 1, 0, 0, NULL, 0, 0),
(101132, 'TopsideTechnicalSettings.ExtraMobDemobDaysSV', 1, 0, 0, NULL, 0, 0),
(101143, 'TopsideCostSettings.MaterialCostPadeye', 1, 0, 0, NULL, 0, 0),
(101144, 'TopsideCostSettings.MaterialCostPiping', 1, 0, 0, NULL, 0, 0),
(101145, 'TopsideCostSettings.MaterialCostBraceLift', 1, 0, 0, NULL, 0, 0),
(101146, 'TopsideCostSettings.MaterialCostSeafastening', 1, 0, 0, NULL, 0, 0),
(101147, 'TopsideCostSettings.FabricationMarkup', 1, 31000, 13020, NULL, 0, 0),
(101148, 'TopsideCostSettings.FabricationTempPiping', 1, 31000, 13020, NULL, 0, 0),
(101149, 'TopsideCostSettings.FabricationCostBraceLift', 1, 31000, 13020, NULL, 0, 0),
(101150, 'TopsideCostSettings.FabricationCostSeafastening', 1, 31000, 13020, NULL, 0, 0),
(101151, 'TopsideCostSettings.DecomCostUnitTotalLabourCost', 1, 0, 0, NULL, 0, 0),
(101152, 'TopsideCostSettings.CostMobDemobFlush', 1, 0, 0, NULL, 0, 0),
(101153, 'TopsideCostSettings.CostMobDemobInert', 1, 0, 0, NULL, 0, 0),
(101154, 'TopsideCostSettings.CostExtraMobDemobDSV', 1, 0, 0, NULL, 0, 0),
(101155, 'TopsideCostSettings.CostExtraMobDemobSV', 1, 0, 0, NULL, 0, 0),
(101156, 'TopsideCostSettings.CostExtraMobDemobTanker', 1, 0, 0, NULL, 0, 0),
(101157, 'TopsideCostSettings.CostCraneVessel', NULL, 0, 0, NULL, 0, 0),
(101158, 'TopsideCostSettings.CostCraneDayRate', 1, 0, 0, NULL, 0, 0),
(101159, 'TopsideCostSettings.CostTransportVessel', NULL, 0, 0, NULL, 0, 0),
(101160, 'TopsideCostSettings.CostTransportDayRate', 1, 0, 0, NULL, 0, 0),
(101161, 'TopsideCostSettings.CostExtraLandDumpPerUnit', 1, 0, 0, NULL, 0, 0),
(101162, 'TopsideCostSettings.CostExtraWasteDisposal', 1, 0, 0, NULL, 0, 0),
(101163, 'TopsideCostSettings.MaterialCostScrap', 1, 0, 0, NULL, 0, 0),
(101164, 'TopsideCostSettings.MaterialCostFreight', 1, 0, 0, NULL, 0, 0),
(101165, 'TopsideCostSettings.FabricationFreight', 1, 0, 0, NULL, 0, 0),
(101166, 'TopsideCostSettings.ICInsurance', 1, 0, 0, NULL, 0, 0),
(101167, 'TopsideCostSettings.ICCertification', 1, 0, 0, NULL, 0, 0),
(101168, 'TopsideCostSettings.Contingency', 1, 0, 0, NULL, 0, 0),
(101169, 'TopsideCostSettings.MachineryTypicalManHour', 1, 27000, 12020, NULL, 0, 0),
(101183, 'CostDataItems.MaterialFreightPercentageForMaterialsSplit', 1, 0, 0, NULL, 0, 0),
(101184, 'CostDataItems.CertificationPercentage', 1, 0, 0, NULL, 0, 0),
(101185, 'CostDataItems.InsurancePercentage', 1, 0, 0, NULL, 0, 0),
(101186, 'CostDataItems.Contingency', 1, 0, 0, NULL, 0, 0),
(101187, 'CostDataItems.MaterialUnitRateStructure', 1, 13000, 4010, NULL, 0, 0),
(101188, 'CostDataItems.MatUnitRateOutfitting', 1, 0, 0, NULL, 0, 0),
(101189, 'CostDataItems.MatGeneralUpgradeUnitRate', 1, 0, 0, NULL, 0, 0),
(101190, 'CostDataItems.MaterialUnitRateMarineUpgrade', 1, 0, 0, NULL, 0, 0),
(101191, 'CostDataItems.MaterialUnitRateDrillingRigLocatedOn', 1, 0, 0, NULL, 0, 0),
(101192, 'CostDataItems.MaterialUnitRateDrillingRigRemoved', 1, 0, 0, NULL, 0, 0),
(101193, 'CostDataItems.MaterialUnitRateBuoyancyAid', 1, 0, 0, NULL, 0, 0),
(101194, 'CostDataItems.ManTimeStructure', 1, 13000, 4010, NULL, 0, 0),
(101195, 'CostDataItems.LabourRateWelderSemisubs', 1, 13000, 4010, NULL, 0, 0),
(101196, 'CostDataItems.ManTimeOutfitting', 1, 0, 0, NULL, 0, 0),
(101197, 'CostDataItems.ManTimeFabrSemisubStripout', 1, 0, 0, NULL, 0, 0),
(101198, 'CostDataItems.LabourRateFabricationAll', 1, 13000, 4010, NULL, 0, 0),
(101199, 'CostDataItems.ManTimeFabrSemisubGenUpgrade', 1, 0, 0, NULL, 0, 0),
(101200, 'CostDataItems.ManTimeFabrSemisubMarUpgrade', 1, 0, 0, NULL, 0, 0),
(101201, 'CostDataItems.ManTimeFabrSemisubDrillUpgrade', 1, 0, 0, NULL, 0, 0),
(101202, 'CostDataItems.ManTimeSemisubBuoyancy', 1, 0, 0, NULL, 0, 0),
(101203, 'CostDataItems.UnitRateSemisubAhtsPerDay', 1, 22000, 6030, NULL, 0, 0),
(101204, 'CostDataItems.UnitRateAllCrewMembers', 1, 0, 0, NULL, 0, 0),
(101205, 'CostDataItems.UnitRateOsvRateTow', 1, 0, 0, NULL, 0, 0),
(101206, 'CostDataItems.ConversionUnitRateEngineeringLabourDesign', 1, 0, 0, NULL, 0, 0),
(101207, 'CostDataItems.UnitRateSemiSubmersibleDesignPerDay', 1, 0, 0, NULL, 0, 0),
(101208, 'CostDataItems.ConversionUnitRateProjectsAndPlanningSupport', 1, 0, 0, NULL, 0, 0),
(101209, 'CostDataItems.UnitRateSemisubProjectManagement', 1, 0, 0, NULL, 0, 0),
(101210, 'CostDataItems.MatMooringUpgrade', 1, 0, 0, NULL, 0, 0),
(101211, 'CostDataItems.FabMooringUpgrade', 1, 0, 0, NULL, 0, 0),
(101214, 'TechnicalDataItems.DrillingWorkoverUpgrade', 1, 0, 0, NULL, 0, 0),
(101215, 'TechnicalDataItems.DrillingOnlyWorkoverUpgrade', 1, 0, 0, NULL, 0, 0),
(101223, 'PipelineStationCivilsDataItems.UtilityFuelGasItem', 1, 95000, 63010, NULL, 0, 0),
(101224, 'PipelineStationCivilsDataItems.UtilityReliefFlareItem', 1, 95000, 63010, NULL, 0, 0),
(101225, 'PipelineStationCivilsDataItems.UtilityClosedDrainItem', 1, 95000, 63010, NULL, 0, 0),
(101226, 'PipelineStationCivilsDataItems.UtilityOpenDrainItem', 1, 95000, 63010, NULL, 0, 0),
(101227, 'PipelineStationCivilsDataItems.UtilityInstAndPlantAirItem', 1, 95000, 63010, NULL, 0, 0),
(101228, 'PipelineStationCivilsDataItems.UtilityDieselStorageItem', 1, 95000, 63010, NULL, 0, 0),
(102048, 'TabSSMPPDrive.tblVariableSpeedDriveUnitRate', NULL, 0, 0, 'TabSSMPPDrive', 0, 0),
(102049, 'TabSSMPPPumpMotor.tblPumpMotorUnitRate', NULL, 0, 0, 'TabSSMPPPumpMotor', 0, 0),
(102050, 'TabSSMPPPumpTransformer.tblStepDownTransformerUnitRate', NULL, 0, 0, 'TabSSMPPPumpTransformer', 0, 0),
(102051, 'TabSSMPPStation.tblFrameCost', 1, 0, 0, NULL, 0, 0),
(102052, 'TabSSMPPStation.tblPipingCost', 1, 0, 0, NULL, 0, 0),
(102054, 'TabSSMPPStation.tblSubseaControlModuleCost', 1, 0, 0, NULL, 0, 0),
(102115, 'tabSEPurchaseCost.tableNumber', NULL, 0, 0, 'tabSEPurchaseCost', 0, 0),
(102760, 'PFControlAndCommunicationsTables.ManifoldMassBLC', NULL, 0, 0, 'tblPFManifoldMassBLC', 0, 0),
(102761, 'PFControlAndCommunicationsTables.ManifoldMassCCS', NULL, 0, 0, 'tblPFManifoldMassBLC', 0, 0),
(102762, 'PFControlAndCommunicationsTables.ManifoldMassDCS', NULL, 0, 0, 'tblPFManifoldMassBLC', 0, 0),
(102763, 'PFControlAndCommunicationsTables.ProdStationMassBLC', NULL, 0, 0, 'tblPFManifoldMassBLC', 0, 0),
(102764, 'PFControlAndCommunicationsTables.ProdStationMassCCS', NULL, 0, 0, 'tblPFManifoldMassBLC', 0, 0),
(102765, 'PFControlAndCommunicationsTables.ProdStationMassDCS', NULL, 0, 0, 'tblPFManifoldMassBLC', 0, 0),
(102766, 'TablPFCommunicationMass.MicrowaveAndCommunications_kg', 1, 0, 0, NULL, 0, 0),
(102767, 'TablPFCommunicationMass.CCSAndOTEL_kg', 1, 0, 0, NULL, 0, 0),
(102768, 'TablPFCommunicationMass.MicrowaveUnitWithoutAntennaAndDish_kg', 1, 0, 0, NULL, 0, 0),
(102769, 'TablPFCommunicationMass.MicrowaveUnit_kg', 1, 0, 0, NULL, 0, 0),
(102770, 'TablPFCommunicationMass.AntennaAndDish_kg', 1, 0, 0, NULL, 0, 0),
(102771, 'TablPFCommunicationMass.SatelliteUnit_kg', 1, 0, 0, NULL, 0, 0),
(103901, 'DataItem103901', 1, 13000, 4010, NULL, 0, 0),
(305105, 'TabPLSteelGrades.PL_SteelDiam', NULL, 0, 0, 'TabPLSteelGrades', 0, 0),
(311701, 'DataItem311701', NULL, 0, 0, NULL, 0, 0),
(511311, 'DataItem511311', NULL, 0, 0, 'DataItem511311', 0, 0),
(511603, 'TabSSFlowTable3000psi.Diameter', NULL, 0, 0, NULL, 0, 0),
(511703, 'TabSSFlowTable5000psi.Diameter', NULL, 0, 0, NULL, 0, 0),
(511803, 'TabSSFlowTable10000psi.Diameter', NULL, 0, 0, NULL, 0, 0),
(511903, 'TabSSFlowTable15000psi.Diameter', NULL, 0, 0, NULL, 0, 0),
(521301, 'TabSSPletJumperFlex.LineDiam', 1, 0, 0, NULL, 0, 0),
(521401, 'TabSSPletJumperRigid.LineDiam', 1, 0, 0, NULL, 0, 0),
(614000, 'DataItem614000', NULL, 0, 0, 'TabTFControlCommPowerDemand', 0, 0),
(622420, 'PFControlAndCommunicationsTables.PowerDemand', NULL, 0, 0, 'TabPRControlCommPowerDemand', 0, 0),
(900090, 'DataItem900090', NULL, 0, 0, 'DataItem900090', 0, 0),
(900120, 'DataItem900120', NULL, 0, 0, 'DataItem900120', 0, 0),
(910100, 'DataItem910100', 1, 22000, 6030, NULL, 0, 0),
(910110, 'DataItem910110', 1, 22000, 6030, NULL, 0, 0),
(910120, 'DataItem910120', 1, 22000, 6030, NULL, 0, 0),
(910130, 'DataItem910130', 1, 22000, 6030, NULL, 0, 0),
(910140, 'DataItem910140', 1, 22000, 6030, NULL, 0, 0),
(910150, 'DataItem910150', 1, 22000, 6030, NULL, 0, 0),
(910160, 'DataItem910160', 1, 22000, 6030, NULL, 0, 0),
(910300, 'DataItem910300', 1, 22000, 6030, NULL, 0, 0),
(910400, 'DataItem910400', 1, 22000, 6030, NULL, 0, 0),
(1010037, 'TabDROilPlat.DR_OilPlatXmas3000psig', 1, 0, 0, NULL, 0, 0),
(1010057, 'TabDROilPlat.DR_OilPlatXmas5000psig', 1, 0, 0, NULL, 0, 0),
(1010077, 'TabDROilPlat.DR_OilPlatXmas10000psig', 1, 0, 0, NULL, 0, 0),
(1010097, 'TabDROilPlat.DR_OilPlatXmas15000psig', 1, 0, 0, NULL, 0, 0),
(1010212, 'TabDROilSubsea.DR_OilSSXmas3000psig', 1, 0, 0, NULL, 0, 0),
(1010232, 'TabDROilSubsea.DR_OilSSXmas5000psig', 1, 0, 0, NULL, 0, 0),
(1010252, 'TabDROilSubsea.DR_OilSSXmas10000psig', 1, 0, 0, NULL, 0, 0),
(1010272, 'TabDROilSubsea.DR_OilSSXmas15000psig', 1, 0, 0, NULL, 0, 0),
(1010396, 'TabDRGasLiftSubsea.DR_OilSSXmas3000psig', 1, 0, 0, NULL, 0, 0),
(1010416, 'TabDRGasLiftSubsea.DR_OilSSXmas5000psig', 1, 0, 0, NULL, 0, 0),
(1010436, 'TabDRGasLiftSubsea.DR_OilSSXmas10000psig', 1, 0, 0, NULL, 0, 0),
(1010437, 'TabDRGasSubsea.DR_GasSSXmas3000psig', 1, 0, 0, NULL, 0, 0),
(1010456, 'TabDRGasLiftSubsea.DR_OilSSXmas15000psig', 1, 0, 0, NULL, 0, 0),
(1010457, 'TabDRGasSubsea.DR_GasSSXmas5000psig', 1, 0, 0, NULL, 0, 0),
(1010477, 'TabDRGasSubsea.DR_GasSSXmas10000psig', 1, 0, 0, NULL, 0, 0),
(1010497, 'TabDRGasSubsea.DR_GasSSXmas15000psig', 1, 0, 0, NULL, 0, 0),
(5100501, 'DataItem5100501', 1, 0, 0, NULL, 0, 0),
(5100601, 'DataItem5100601', 1, 0, 0, NULL, 0, 0),
(5100701, 'DataItem5100701', 1, 0, 0, NULL, 0, 0),
(5100801, 'DataItem5100801', 1, 0, 0, NULL, 0, 0),
(5100901, 'DataItem5100901', 1, 0, 0, NULL, 0, 0),
(5101001, 'DataItem5101001', 1, 0, 0, NULL, 0, 0),
(9500101, 'DataItem9500101', 1, 0, 0, NULL, 0, 0),
(9500301, 'DataItem9500301', 1, 0, 0, NULL, 0, 0),
(9500501, 'DataItem9500501', 1, 0, 0, NULL, 0, 0),
(9500701, 'DataItem9500701', 1, 0, 0, NULL, 0, 0),
(9500901, 'DataItem9500901', 1, 0, 0, NULL, 0, 0),
(9501101, 'DataItem9501101', 1, 0, 0, NULL, 0, 0),
(9501301, 'DataItem9501301', 1, 0, 0, NULL, 0, 0),
(9501501, 'DataItem9501501', 1, 0, 0, NULL, 0, 0),
(9501701, 'DataItem9501701', 1, 0, 0, NULL, 0, 0),
(9501901, 'DataItem9501901', 1, 0, 0, NULL, 0, 0),
(9502033, 'DataItem9502033', 1, 0, 0, NULL, 0, 0),
(9502101, 'DataItem9502101', 1, 0, 0, NULL, 0, 0),
(9502301, 'DataItem9502301', 1, 0, 0, NULL, 0, 0),
(9605801, 'DataItem9605801', 1, 19000, 10020, NULL, 0, 0),
(9605901, 'DataItem9605901', NULL, 0, 0, 'DataItem9605901', 0, 0),
(10011601, 'DataItem10011601', 1, 0, 0, NULL, 0, 0),
(10011701, 'DataItem10011701', 1, 0, 0, NULL, 0, 0),
(10011901, 'DataItem10011901', 1, 0, 0, NULL, 0, 0),
(10012101, 'DataItem10012101', 1, 0, 0, NULL, 0, 0),
(10012301, 'DataItem10012301', 1, 0, 0, NULL, 0, 0),
(10012701, 'DataItem10012701', 1, 0, 0, NULL, 0, 0),
(10012901, 'DataItem10012901', 1, 0, 0, NULL, 0, 0),
(25105101, 'DataItem25105101', 1, 22000, 6020, NULL, 0, 0),
(25105201, 'DataItem25105201', 1, 22000, 6020, NULL, 0, 0),
(25105301, 'DataItem25105301', 1, 22000, 6020, NULL, 0, 0),
(25105401, 'DataItem25105401', 1, 22000, 6020, NULL, 0, 0),
(25105501, 'DataItem25105501', 1, 22000, 6020, NULL, 0, 0),
(25105601, 'DataItem25105601', 1, 22000, 6020, NULL, 0, 0),
(25105701, 'DataItem25105701', 1, 22000, 6020, NULL, 0, 0),
(25105801, 'DataItem25105801', 1, 22000, 6020, NULL, 0, 0),
(25105901, 'DataItem25105901', 1, 22000, 6020, NULL, 0, 0),
(25106001, 'DataItem25106001', 1, 22000, 6020, NULL, 0, 0),
(25106101, 'DataItem25106101', 1, 22000, 6020, NULL, 0, 0),
(25106201, 'DataItem25106201', 1, 22000, 6020, NULL, 0, 0),
(25106301, 'DataItem25106301', 1, 22000, 6020, NULL, 0, 0),
(25106401, 'DataItem25106401', 1, 22000, 6020, NULL, 0, 0),
(25106501, 'DataItem25106501', 1, 22000, 6020, NULL, 0, 0),
(25106601, 'DataItem25106601', 1, 22000, 6020, NULL, 0, 0),
(25106701, 'DataItem25106701', 1, 22000, 6020, NULL, 0, 0),
(25106801, 'DataItem25106801', 1, 22000, 6020, NULL, 0, 0),
(25106901, 'DataItem25106901', 1, 22000, 6020, NULL, 0, 0),
(25107001, 'DataItem25107001', 1, 22000, 6020, NULL, 0, 0),
(25107101, 'DataItem25107101', 1, 22000, 6020, NULL, 0, 0),
(25107201, 'DataItem25107201', 1, 22000, 6020, NULL, 0, 0),
(25107301, 'DataItem25107301', 1, 22000, 6020, NULL, 0, 0),
(25107401, 'DataItem25107401', 1, 22000, 6020, NULL, 0, 0),
(25107501, 'DataItem25107501', 1, 22000, 6020, NULL, 0, 0),
(25107601, 'DataItem25107601', 1, 22000, 6020, NULL, 0, 0),
(25107701, 'DataItem25107701', 1, 22000, 6020, NULL, 0, 0),
(25107801, 'DataItem25107801', 1, 22000, 6020, NULL, 0, 0),
(25107901, 'DataItem25107901', 1, 22000, 6020, NULL, 0, 0),
(25108001, 'DataItem25108001', 1, 22000, 6020, NULL, 0, 0),
(25108101, 'DataItem25108101', 1, 22000, 6020, NULL, 0, 0),
(25108201, 'DataItem25108201', 1, 22000, 6020, NULL, 0, 0),
(25108301, 'DataItem25108301', 1, 22000, 6020, NULL, 0, 0),
(25108401, 'DataItem25108401', 1, 22000, 6020, NULL, 0, 0),
(25108501, 'DataItem25108501', 1, 22000, 6020, NULL, 0, 0),
(25108601, 'DataItem25108601', 1, 22000, 6020, NULL, 0, 0),
(25108701, 'DataItem25108701', 1, 22000, 6020, NULL, 0, 0),
(25108801, 'DataItem25108801', 1, 22000, 6020, NULL, 0, 0),
(25108901, 'DataItem25108901', 1, 22000, 6020, NULL, 0, 0),
(25109001, 'DataItem25109001', 1, 22000, 6020, NULL, 0, 0),
(25109101, 'DataItem25109101', 1, 22000, 6020, NULL, 0, 0),
(25109201, 'DataItem25109201', 1, 22000, 6020, NULL, 0, 0),
(25109211, 'DataItem25109211', 1, 22000, 6020, NULL, 0, 0),
(25109221, 'DataItem25109221', 1, 22000, 6020, NULL, 0, 0),
(25109231, 'DataItem25109231', 1, 22000, 6020, NULL, 0, 0),
(25109241, 'DataItem25109241', 1, 22000, 6020, NULL, 0, 0),
(25109251, 'DataItem25109251', 1, 22000, 6020, NULL, 0, 0),
(25109261, 'DataItem25109261', 1, 22000, 6020, NULL, 0, 0),
(25109271, 'DataItem25109271', 1, 22000, 6020, NULL, 0, 0);
UPDATE CostData SET UnitTypeID = 0, UnitID = 0 WHERE DataID = 503;
UPDATE CostData SET UnitTypeID = 0, UnitID = 0 WHERE DataID = 509;
UPDATE CostData SET UnitTypeID = 0, UnitID = 0 WHERE DataID = 607;
UPDATE CostData SET DataValue = 350, UnitTypeID = 22000, UnitID = 6030 WHERE enumName = 'OffshoreOnstreamDays';
UPDATE CostData SET DataValue = 350, UnitTypeID = 22000, UnitID = 6030 WHERE enumName = 'OnshoreOnstreamDays';
UPDATE CostData SET DataValue = 120, UnitTypeID = 1000, UnitID = 1000 WHERE enumName = 'DrillingRigDepthLimit';
UPDATE CostData SET CostCentreID = 3;
ALTER TABLE CostData ADD COLUMN DataTextReminder TEXT;
ALTER TABLE CostData ADD COLUMN ComponentCentreID INT DEFAULT 0;
ALTER TABLE CostData ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE CostData ADD COLUMN UserEditName TEXT;
ALTER TABLE CostData ADD COLUMN UserEditTime DATETIME;
ALTER TABLE CostData ADD COLUMN DataTypeID INT DEFAULT 0;
ALTER TABLE CostData ADD COLUMN VersionIn INT DEFAULT 0;
ALTER TABLE CostData ADD COLUMN VersionOut INT DEFAULT 0;
ALTER TABLE CostData ADD COLUMN OriginalValue DOUBLE;
ALTER TABLE CostData ADD COLUMN UserEditComment TEXT;
ALTER TABLE CostData ADD COLUMN ShowToUser BIT DEFAULT -1;
ALTER TABLE CostData ADD COLUMN AllowZero BIT DEFAULT -1;
ALTER TABLE CostData ADD COLUMN AllowNull BIT DEFAULT 0;
ALTER TABLE CostData ADD COLUMN WorldwideSourcing BIT DEFAULT 0;
CREATE TABLE Capital_Equipment_ReportMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO Capital_Equipment_ReportMeta VALUES
(100547, 'E_Multi_phase_meter_is_selected', 'E_Multi_phase_meter_is_selected', 35000, 17160, 3, 0);
CREATE TABLE Capital_Equipment_Report (LookUpRowID INT, [E_Multi_phase_meter_is_selected] DOUBLE);
INSERT INTO Capital_Equipment_Report VALUES
(1, 1),
(2, 1);
CREATE TABLE CostDatabaseLookupTableHippsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO CostDatabaseLookupTableHippsMeta VALUES
(2634, 'CostDatabaseLookupTableHippsPressureColumn', 'CostDatabaseLookupTableHippsPressureColumn', 18000, 9060, 3, 0),
(2635, 'CostDatabaseLookupTableHippsUnitRateColumn', 'CostDatabaseLookupTableHippsUnitRateColumn', 0, 0, 3, 0);
CREATE TABLE CostDatabaseLookupTableHipps (LookUpRowID INT, [CostDatabaseLookupTableHippsPressureColumn] DOUBLE, [CostDatabaseLookupTableHippsUnitRateColumn] DOUBLE);
INSERT INTO CostDatabaseLookupTableHipps VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE CostDatabaseLookupTableSubseaDistributionUnitConnectorScaleMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO CostDatabaseLookupTableSubseaDistributionUnitConnectorScaleMeta VALUES
(322, 'CostDatabaseLookupTableSubseaDistributionUnitConnectorScaleConnectorCount', 'CostDatabaseLookupTableSubseaDistributionUnitConnectorScaleConnectorCount', 0, 0, 3, 0),
(323, 'CostDatabaseLookupTableSubseaDistributionUnitConnectorScaleImport', 'CostDatabaseLookupTableSubseaDistributionUnitConnectorScaleImport', 0, 0, 3, 0);
CREATE TABLE CostDatabaseLookupTableSubseaDistributionUnitConnectorScale (LookUpRowID INT, [CostDatabaseLookupTableSubseaDistributionUnitConnectorScaleConnectorCount] DOUBLE, [CostDatabaseLookupTableSubseaDistributionUnitConnectorScaleImport] DOUBLE);
INSERT INTO CostDatabaseLookupTableSubseaDistributionUnitConnectorScale VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE CostJ5BargeSpreadStdMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO CostJ5BargeSpreadStdMeta VALUES
(362, 'CostJ5BargeSpreadLong', 'CostJ5BargeSpreadLong', 22000, 6030, 3, 0),
(363, 'CostJ5BargeSpreadStd', 'CostJ5BargeSpreadStd', 13000, 4010, 3, 0);
CREATE TABLE CostJ5BargeSpreadStd (LookUpRowID INT, [CostJ5BargeSpreadLong] DOUBLE, [CostJ5BargeSpreadStd] DOUBLE);
INSERT INTO CostJ5BargeSpreadStd VALUES
(1, 1, 0),
(2, 1, 1000000);
CREATE TABLE CostJ5BargeTransSpreadTowingMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO CostJ5BargeTransSpreadTowingMeta VALUES
(366, 'CostJ5BargeTransSpreadTow', 'CostJ5BargeTransSpreadTow', 22000, 6030, 3, 0),
(367, 'CostJ5BargeTransSpreadTowing', 'CostJ5BargeTransSpreadTowing', 13000, 4010, 3, 0);
CREATE TABLE CostJ5BargeTransSpreadTowing (LookUpRowID INT, [CostJ5BargeTransSpreadTow] DOUBLE, [CostJ5BargeTransSpreadTowing] DOUBLE);
INSERT INTO CostJ5BargeTransSpreadTowing VALUES
(1, 1, 0),
(2, 1, 1000000);
CREATE TABLE CostJ5RigCostMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO CostJ5RigCostMeta VALUES
(382, 'CostJ5RigCost', 'CostJ5RigCost', 13000, 4010, 3, 0),
(383, 'CostJ5RigCostRate', 'CostJ5RigCostRate', 22000, 6030, 3, 0);
CREATE TABLE CostJ5RigCost (LookUpRowID INT, [CostJ5RigCost] DOUBLE, [CostJ5RigCostRate] DOUBLE);
INSERT INTO CostJ5RigCost VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE CostLngTank36NiMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO CostLngTank36NiMeta VALUES
(100786, 'CostLngTank9Ni01_MinTotalVolumeCubicMeters', 'CostLngTank9Ni01_MinTotalVolumeCubicMeters', 9000, 16000, 3, 0),
(100787, 'CostLngTank9Ni31_MaxTotalVolumeCubicMeters', 'CostLngTank9Ni31_MaxTotalVolumeCubicMeters', 0, 0, 3, 0),
(100788, 'CostLngTank36Ni01_MinTotalVolumeCubicMeters', 'CostLngTank36Ni01_MinTotalVolumeCubicMeters', 9000, 16000, 3, 0),
(100789, 'CostLngTank36Ni31_MaxTotalVolumeCubicMeters', 'CostLngTank36Ni31_MaxTotalVolumeCubicMeters', 0, 0, 3, 0),
(100790, 'CostLngTank3GMembranePrestressed01_MinTotalVolumeCubicMeters', 'CostLngTank3GMembranePrestressed01_MinTotalVolumeCubicMeters', 9000, 16000, 3, 0),
(100791, 'CostLngTank3GMembranePrestressed31_MaxTotalVolumeCubicMeters', 'CostLngTank3GMembranePrestressed31_MaxTotalVolumeCubicMeters', 0, 0, 3, 0),
(100792, 'CostLngTank3GMembraneSelfSupporting01_MinTotalVolumeCubicMeters', 'CostLngTank3GMembraneSelfSupporting01_MinTotalVolumeCubicMeters', 9000, 16000, 3, 0),
(100793, 'CostLngTank3GMembraneSelfSupporting31_MaxTotalVolumeCubicMeters', 'CostLngTank3GMembraneSelfSupporting31_MaxTotalVolumeCubicMeters', 0, 0, 3, 0),
(10001201, 'minTotalVolume_10001201_Unitless', 'minTotalVolume_10001201_Unitless', 9000, 16000, 3, 0),
(10001231, 'maxTotalVolume_10001201_Unitless', 'maxTotalVolume_10001201_Unitless', 0, 0, 3, 0);
CREATE TABLE CostLngTank36Ni (LookUpRowID INT, [CostLngTank9Ni01_MinTotalVolumeCubicMeters] DOUBLE, [CostLngTank9Ni31_MaxTotalVolumeCubicMeters] DOUBLE, [CostLngTank36Ni01_MinTotalVolumeCubicMeters] DOUBLE, [CostLngTank36Ni31_MaxTotalVolumeCubicMeters] DOUBLE, [CostLngTank3GMembranePrestressed01_MinTotalVolumeCubicMeters] DOUBLE, [CostLngTank3GMembranePrestressed31_MaxTotalVolumeCubicMeters] DOUBLE, [CostLngTank3GMembraneSelfSupporting01_MinTotalVolumeCubicMeters] DOUBLE, [CostLngTank3GMembraneSelfSupporting31_MaxTotalVolumeCubicMeters] DOUBLE, [minTotalVolume_10001201_Unitless] DOUBLE, [maxTotalVolume_10001201_Unitless] DOUBLE);
INSERT INTO CostLngTank36Ni VALUES
(1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1),
(2, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1);
CREATE TABLE CostLngTank3GMembranePrestressedMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO CostLngTank3GMembranePrestressedMeta VALUES
(100786, 'CostLngTank9Ni01_MinTotalVolumeCubicMeters', 'CostLngTank9Ni01_MinTotalVolumeCubicMeters', 9000, 16000, 3, 0),
(100787, 'CostLngTank9Ni31_MaxTotalVolumeCubicMeters', 'CostLngTank9Ni31_MaxTotalVolumeCubicMeters', 0, 0, 3, 0),
(100788, 'CostLngTank36Ni01_MinTotalVolumeCubicMeters', 'CostLngTank36Ni01_MinTotalVolumeCubicMeters', 9000, 16000, 3, 0),
(100789, 'CostLngTank36Ni31_MaxTotalVolumeCubicMeters', 'CostLngTank36Ni31_MaxTotalVolumeCubicMeters', 0, 0, 3, 0),
(100790, 'CostLngTank3GMembranePrestressed01_MinTotalVolumeCubicMeters', 'CostLngTank3GMembranePrestressed01_MinTotalVolumeCubicMeters', 9000, 16000, 3, 0),
(100791, 'CostLngTank3GMembranePrestressed31_MaxTotalVolumeCubicMeters', 'CostLngTank3GMembranePrestressed31_MaxTotalVolumeCubicMeters', 0, 0, 3, 0),
(100792, 'CostLngTank3GMembraneSelfSupporting01_MinTotalVolumeCubicMeters', 'CostLngTank3GMembraneSelfSupporting01_MinTotalVolumeCubicMeters', 9000, 16000, 3, 0),
(100793, 'CostLngTank3GMembraneSelfSupporting31_MaxTotalVolumeCubicMeters', 'CostLngTank3GMembraneSelfSupporting31_MaxTotalVolumeCubicMeters', 0, 0, 3, 0),
(10001201, 'minTotalVolume_10001201_Unitless', 'minTotalVolume_10001201_Unitless', 9000, 16000, 3, 0),
(10001231, 'maxTotalVolume_10001201_Unitless', 'maxTotalVolume_10001201_Unitless', 0, 0, 3, 0);
CREATE TABLE CostLngTank3GMembranePrestressed (LookUpRowID INT, [CostLngTank9Ni01_MinTotalVolumeCubicMeters] DOUBLE, [CostLngTank9Ni31_MaxTotalVolumeCubicMeters] DOUBLE, [CostLngTank36Ni01_MinTotalVolumeCubicMeters] DOUBLE, [CostLngTank36Ni31_MaxTotalVolumeCubicMeters] DOUBLE, [CostLngTank3GMembranePrestressed01_MinTotalVolumeCubicMeters] DOUBLE, [CostLngTank3GMembranePrestressed31_MaxTotalVolumeCubicMeters] DOUBLE, [CostLngTank3GMembraneSelfSupporting01_MinTotalVolumeCubicMeters] DOUBLE, [CostLngTank3GMembraneSelfSupporting31_MaxTotalVolumeCubicMeters] DOUBLE, [minTotalVolume_10001201_Unitless] DOUBLE, [maxTotalVolume_10001201_Unitless] DOUBLE);
INSERT INTO CostLngTank3GMembranePrestressed VALUES
(1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1),
(2, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1);
CREATE TABLE CostLngTank3GMembraneSelfSupportingMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO CostLngTank3GMembraneSelfSupportingMeta VALUES
(100786, 'CostLngTank9Ni01_MinTotalVolumeCubicMeters', 'CostLngTank9Ni01_MinTotalVolumeCubicMeters', 9000, 16000, 3, 0),
(100787, 'CostLngTank9Ni31_MaxTotalVolumeCubicMeters', 'CostLngTank9Ni31_MaxTotalVolumeCubicMeters', 0, 0, 3, 0),
(100788, 'CostLngTank36Ni01_MinTotalVolumeCubicMeters', 'CostLngTank36Ni01_MinTotalVolumeCubicMeters', 9000, 16000, 3, 0),
(100789, 'CostLngTank36Ni31_MaxTotalVolumeCubicMeters', 'CostLngTank36Ni31_MaxTotalVolumeCubicMeters', 0, 0, 3, 0),
(100790, 'CostLngTank3GMembranePrestressed01_MinTotalVolumeCubicMeters', 'CostLngTank3GMembranePrestressed01_MinTotalVolumeCubicMeters', 9000, 16000, 3, 0),
(100791, 'CostLngTank3GMembranePrestressed31_MaxTotalVolumeCubicMeters', 'CostLngTank3GMembranePrestressed31_MaxTotalVolumeCubicMeters', 0, 0, 3, 0),
(100792, 'CostLngTank3GMembraneSelfSupporting01_MinTotalVolumeCubicMeters', 'CostLngTank3GMembraneSelfSupporting01_MinTotalVolumeCubicMeters', 9000, 16000, 3, 0),
(100793, 'CostLngTank3GMembraneSelfSupporting31_MaxTotalVolumeCubicMeters', 'CostLngTank3GMembraneSelfSupporting31_MaxTotalVolumeCubicMeters', 0, 0, 3, 0),
(10001201, 'minTotalVolume_10001201_Unitless', 'minTotalVolume_10001201_Unitless', 9000, 16000, 3, 0),
(10001231, 'maxTotalVolume_10001201_Unitless', 'maxTotalVolume_10001201_Unitless', 0, 0, 3, 0);
CREATE TABLE CostLngTank3GMembraneSelfSupporting (LookUpRowID INT, [CostLngTank9Ni01_MinTotalVolumeCubicMeters] DOUBLE, [CostLngTank9Ni31_MaxTotalVolumeCubicMeters] DOUBLE, [CostLngTank36Ni01_MinTotalVolumeCubicMeters] DOUBLE, [CostLngTank36Ni31_MaxTotalVolumeCubicMeters] DOUBLE, [CostLngTank3GMembranePrestressed01_MinTotalVolumeCubicMeters] DOUBLE, [CostLngTank3GMembranePrestressed31_MaxTotalVolumeCubicMeters] DOUBLE, [CostLngTank3GMembraneSelfSupporting01_MinTotalVolumeCubicMeters] DOUBLE, [CostLngTank3GMembraneSelfSupporting31_MaxTotalVolumeCubicMeters] DOUBLE, [minTotalVolume_10001201_Unitless] DOUBLE, [maxTotalVolume_10001201_Unitless] DOUBLE);
INSERT INTO CostLngTank3GMembraneSelfSupporting VALUES
(1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1),
(2, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1);
CREATE TABLE CostLngTank9NiMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO CostLngTank9NiMeta VALUES
(100786, 'CostLngTank9Ni01_MinTotalVolumeCubicMeters', 'CostLngTank9Ni01_MinTotalVolumeCubicMeters', 9000, 16000, 3, 0),
(100787, 'CostLngTank9Ni31_MaxTotalVolumeCubicMeters', 'CostLngTank9Ni31_MaxTotalVolumeCubicMeters', 0, 0, 3, 0),
(100788, 'CostLngTank36Ni01_MinTotalVolumeCubicMeters', 'CostLngTank36Ni01_MinTotalVolumeCubicMeters', 9000, 16000, 3, 0),
(100789, 'CostLngTank36Ni31_MaxTotalVolumeCubicMeters', 'CostLngTank36Ni31_MaxTotalVolumeCubicMeters', 0, 0, 3, 0),
(100790, 'CostLngTank3GMembranePrestressed01_MinTotalVolumeCubicMeters', 'CostLngTank3GMembranePrestressed01_MinTotalVolumeCubicMeters', 9000, 16000, 3, 0),
(100791, 'CostLngTank3GMembranePrestressed31_MaxTotalVolumeCubicMeters', 'CostLngTank3GMembranePrestressed31_MaxTotalVolumeCubicMeters', 0, 0, 3, 0),
(100792, 'CostLngTank3GMembraneSelfSupporting01_MinTotalVolumeCubicMeters', 'CostLngTank3GMembraneSelfSupporting01_MinTotalVolumeCubicMeters', 9000, 16000, 3, 0),
(100793, 'CostLngTank3GMembraneSelfSupporting31_MaxTotalVolumeCubicMeters', 'CostLngTank3GMembraneSelfSupporting31_MaxTotalVolumeCubicMeters', 0, 0, 3, 0),
(10001201, 'minTotalVolume_10001201_Unitless', 'minTotalVolume_10001201_Unitless', 9000, 16000, 3, 0),
(10001231, 'maxTotalVolume_10001201_Unitless', 'maxTotalVolume_10001201_Unitless', 0, 0, 3, 0);
CREATE TABLE CostLngTank9Ni (LookUpRowID INT, [CostLngTank9Ni01_MinTotalVolumeCubicMeters] DOUBLE, [CostLngTank9Ni31_MaxTotalVolumeCubicMeters] DOUBLE, [CostLngTank36Ni01_MinTotalVolumeCubicMeters] DOUBLE, [CostLngTank36Ni31_MaxTotalVolumeCubicMeters] DOUBLE, [CostLngTank3GMembranePrestressed01_MinTotalVolumeCubicMeters] DOUBLE, [CostLngTank3GMembranePrestressed31_MaxTotalVolumeCubicMeters] DOUBLE, [CostLngTank3GMembraneSelfSupporting01_MinTotalVolumeCubicMeters] DOUBLE, [CostLngTank3GMembraneSelfSupporting31_MaxTotalVolumeCubicMeters] DOUBLE, [minTotalVolume_10001201_Unitless] DOUBLE, [maxTotalVolume_10001201_Unitless] DOUBLE);
INSERT INTO CostLngTank9Ni VALUES
(1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1),
(2, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1);
CREATE TABLE Cost_pivRiserDiameterSizeFactorTableMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO Cost_pivRiserDiameterSizeFactorTableMeta VALUES
(307227, 'costDataItemTablePhrase_307227', 'costDataItemTablePhrase_307227', 0, 0, 3, 0),
(307257, 'costDataItemTablePhrase_307257', 'costDataItemTablePhrase_307257', 0, 0, 3, 0);
CREATE TABLE Cost_pivRiserDiameterSizeFactorTable (LookUpRowID INT, [costDataItemTablePhrase_307227] DOUBLE, [costDataItemTablePhrase_307257] DOUBLE);
INSERT INTO Cost_pivRiserDiameterSizeFactorTable VALUES
(1, 1, 1),
(2, 1, 1);
CREATE TABLE Cost_pivSpoolsFlangesAndFittingsDiameterTableMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO Cost_pivSpoolsFlangesAndFittingsDiameterTableMeta VALUES
(26001, 'dataItemFieldToLookupForSpoolFlangeAndFittingsMaterialCost', 'dataItemFieldToLookupForSpoolFlangeAndFittingsMaterialCost', 1000, 1070, 3, 0),
(27001, 'dataItemFieldToLookupForEmergencyShutDownValueUnitRate_27001', 'dataItemFieldToLookupForEmergencyShutDownValueUnitRate_27001', 0, 0, 3, 0),
(28001, 'dataItemFieldToLookupForEmergencyShutDownValueUnitRate_28001', 'dataItemFieldToLookupForEmergencyShutDownValueUnitRate_28001', 0, 0, 3, 0),
(29001, 'dataItemFieldToLookupForSpoolFlangeAndFittingUnitRate_29001', 'dataItemFieldToLookupForSpoolFlangeAndFittingUnitRate_29001', 0, 0, 3, 0),
(30001, 'dataItemFieldToLookupForSpoolFlangeAndFittingUnitRate_30001', 'dataItemFieldToLookupForSpoolFlangeAndFittingUnitRate_30001', 0, 0, 3, 0),
(31001, 'dataItemFieldToLookupForSpoolFlangeAndFittingUnitRate_31001', 'dataItemFieldToLookupForSpoolFlangeAndFittingUnitRate_31001', 0, 0, 3, 0),
(32001, 'dataItemFieldToLookupForSpoolFlangeAndFittingUnitRate_32001', 'dataItemFieldToLookupForSpoolFlangeAndFittingUnitRate_32001', 0, 0, 3, 0);
CREATE TABLE Cost_pivSpoolsFlangesAndFittingsDiameterTable (LookUpRowID INT, [dataItemFieldToLookupForSpoolFlangeAndFittingsMaterialCost] DOUBLE, [dataItemFieldToLookupForEmergencyShutDownValueUnitRate_27001] DOUBLE, [dataItemFieldToLookupForEmergencyShutDownValueUnitRate_28001] DOUBLE, [dataItemFieldToLookupForSpoolFlangeAndFittingUnitRate_29001] DOUBLE, [dataItemFieldToLookupForSpoolFlangeAndFittingUnitRate_30001] DOUBLE, [dataItemFieldToLookupForSpoolFlangeAndFittingUnitRate_31001] DOUBLE, [dataItemFieldToLookupForSpoolFlangeAndFittingUnitRate_32001] DOUBLE);
INSERT INTO Cost_pivSpoolsFlangesAndFittingsDiameterTable VALUES
(1, 0, 1, 1, 1, 1, 1, 1),
(2, 1000000, 1, 1, 1, 1, 1, 1);
CREATE TABLE DataItem5051Meta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO DataItem5051Meta VALUES
(5071, '_LiquidFlowRateColumn_5071', '_LiquidFlowRateColumn_5071', 35000, 17160, 3, 0),
(511311, '_LiquidFlowRateColumn_511311', '_LiquidFlowRateColumn_511311', 35000, 17160, 3, 0),
(9605931, '_LiquidFlowRateColumn_9605931', '_LiquidFlowRateColumn_9605931', 35000, 17160, 3, 0);
CREATE TABLE DataItem5051 (LookUpRowID INT, [_LiquidFlowRateColumn_5071] DOUBLE, [_LiquidFlowRateColumn_511311] DOUBLE, [_LiquidFlowRateColumn_9605931] DOUBLE);
INSERT INTO DataItem5051 VALUES
(1, 0, 0, 0),
(2, 1000000, 1000000, 1000000);
CREATE TABLE DataItem511311Meta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO DataItem511311Meta VALUES
(5071, '_LiquidFlowRateColumn_5071', '_LiquidFlowRateColumn_5071', 35000, 17160, 3, 0),
(511311, '_LiquidFlowRateColumn_511311', '_LiquidFlowRateColumn_511311', 35000, 17160, 3, 0),
(9605931, '_LiquidFlowRateColumn_9605931', '_LiquidFlowRateColumn_9605931', 35000, 17160, 3, 0);
CREATE TABLE DataItem511311 (LookUpRowID INT, [_LiquidFlowRateColumn_5071] DOUBLE, [_LiquidFlowRateColumn_511311] DOUBLE, [_LiquidFlowRateColumn_9605931] DOUBLE);
INSERT INTO DataItem511311 VALUES
(1, 0, 0, 0),
(2, 1000000, 1000000, 1000000);
CREATE TABLE DataItem900090Meta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO DataItem900090Meta VALUES
(900095, 'massColumn_900095', 'massColumn_900095', 13000, 4010, 3, 0),
(900096, 'dayRateColumn_900096', 'dayRateColumn_900096', 22000, 6030, 3, 0),
(900125, 'massColumn_900125', 'massColumn_900125', 13000, 4010, 3, 0),
(900126, 'dayRateColumn_900126', 'dayRateColumn_900126', 22000, 6030, 3, 0);
CREATE TABLE DataItem900090 (LookUpRowID INT, [massColumn_900095] DOUBLE, [dayRateColumn_900096] DOUBLE, [massColumn_900125] DOUBLE, [dayRateColumn_900126] DOUBLE);
INSERT INTO DataItem900090 VALUES
(1, 0, 1, 0, 1),
(2, 1000000, 1, 1000000, 1);
CREATE TABLE DataItem900120Meta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO DataItem900120Meta VALUES
(900095, 'massColumn_900095', 'massColumn_900095', 13000, 4010, 3, 0),
(900096, 'dayRateColumn_900096', 'dayRateColumn_900096', 22000, 6030, 3, 0),
(900125, 'massColumn_900125', 'massColumn_900125', 13000, 4010, 3, 0),
(900126, 'dayRateColumn_900126', 'dayRateColumn_900126', 22000, 6030, 3, 0);
CREATE TABLE DataItem900120 (LookUpRowID INT, [massColumn_900095] DOUBLE, [dayRateColumn_900096] DOUBLE, [massColumn_900125] DOUBLE, [dayRateColumn_900126] DOUBLE);
INSERT INTO DataItem900120 VALUES
(1, 0, 1, 0, 1),
(2, 1000000, 1, 1000000, 1);
CREATE TABLE DataItem9605901Meta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO DataItem9605901Meta VALUES
(5071, '_LiquidFlowRateColumn_5071', '_LiquidFlowRateColumn_5071', 35000, 17160, 3, 0),
(511311, '_LiquidFlowRateColumn_511311', '_LiquidFlowRateColumn_511311', 35000, 17160, 3, 0),
(9605931, '_LiquidFlowRateColumn_9605931', '_LiquidFlowRateColumn_9605931', 35000, 17160, 3, 0);
CREATE TABLE DataItem9605901 (LookUpRowID INT, [_LiquidFlowRateColumn_5071] DOUBLE, [_LiquidFlowRateColumn_511311] DOUBLE, [_LiquidFlowRateColumn_9605931] DOUBLE);
INSERT INTO DataItem9605901 VALUES
(1, 0, 0, 0),
(2, 1000000, 1000000, 1000000);
CREATE TABLE FaultTolerantTurbineMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO FaultTolerantTurbineMeta VALUES
(102403, 'ID', 'ID', 0, 0, 3, 0),
(102404, 'Name', 'Name', 0, 0, 3, 0),
(102405, 'Power', 'Power', 15000, 7020, 3, 0),
(102427, 'GeneratorSetArea', 'GeneratorSetArea', 6000, 2000, 3, 0),
(102428, 'GeneratorSetCost', 'GeneratorSetCost', 0, 0, 3, 0),
(102429, 'GeneratorSetWeight', 'GeneratorSetWeight', 13000, 4010, 3, 0);
CREATE TABLE FaultTolerantTurbine (LookUpRowID INT, [ID] DOUBLE, [Name] TEXT, [Power] DOUBLE, [GeneratorSetArea] DOUBLE, [GeneratorSetCost] DOUBLE, [GeneratorSetWeight] DOUBLE);
INSERT INTO FaultTolerantTurbine VALUES
(1, 0, 'row1', 0, 1, 1, 1),
(2, 1000000, 'row2', 1000000, 1, 1, 1);
CREATE TABLE FaultTolerantTurbineMechanicalDriveMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO FaultTolerantTurbineMechanicalDriveMeta VALUES
(102415, 'ID', 'ID', 0, 0, 3, 0),
(102416, 'Name', 'Name', 0, 0, 3, 0),
(102417, 'Power', 'Power', 15000, 7020, 3, 0),
(102418, 'TurbineArea', 'TurbineArea', 6000, 2000, 3, 0),
(102419, 'TurbineCost', 'TurbineCost', 0, 0, 3, 0),
(102420, 'TurbineWeight', 'TurbineWeight', 13000, 4000, 3, 0),
(102421, 'CompressorSetArea', 'CompressorSetArea', 6000, 2000, 3, 0),
(102422, 'CompressorSetCost', 'CompressorSetCost', 0, 0, 3, 0),
(102423, 'CompressorSetWeight', 'CompressorSetWeight', 0, 0, 3, 0);
CREATE TABLE FaultTolerantTurbineMechanicalDrive (LookUpRowID INT, [ID] DOUBLE, [Name] TEXT, [Power] DOUBLE, [TurbineArea] DOUBLE, [TurbineCost] DOUBLE, [TurbineWeight] DOUBLE, [CompressorSetArea] DOUBLE, [CompressorSetCost] DOUBLE, [CompressorSetWeight] DOUBLE);
INSERT INTO FaultTolerantTurbineMechanicalDrive VALUES
(1, 0, 'row1', 0, 1, 1, 1, 1, 1, 1),
(2, 1000000, 'row2', 1000000, 1, 1, 1, 1, 1, 1);
CREATE TABLE OffshoreInsulationAerogelPipeInPipeMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO OffshoreInsulationAerogelPipeInPipeMeta VALUES
(1233, 'OffshoreInsulationWetFoam', 'OffshoreInsulationWetFoam', 1000, 1070, 3, 0),
(1307, 'OnshoreInsulationWetFoam', 'OnshoreInsulationWetFoam', 1000, 1070, 3, 0);
CREATE TABLE OffshoreInsulationAerogelPipeInPipe (LookUpRowID INT, [OffshoreInsulationWetFoam] DOUBLE, [OnshoreInsulationWetFoam] DOUBLE);
INSERT INTO OffshoreInsulationAerogelPipeInPipe VALUES
(1, 0, 0),
(2, 1000000, 1000000);
CREATE TABLE OffshoreInsulationItpPipeInPipeMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO OffshoreInsulationItpPipeInPipeMeta VALUES
(1233, 'OffshoreInsulationWetFoam', 'OffshoreInsulationWetFoam', 1000, 1070, 3, 0),
(1307, 'OnshoreInsulationWetFoam', 'OnshoreInsulationWetFoam', 1000, 1070, 3, 0);
CREATE TABLE OffshoreInsulationItpPipeInPipe (LookUpRowID INT, [OffshoreInsulationWetFoam] DOUBLE, [OnshoreInsulationWetFoam] DOUBLE);
INSERT INTO OffshoreInsulationItpPipeInPipe VALUES
(1, 0, 0),
(2, 1000000, 1000000);
CREATE TABLE OffshoreInsulationPufPipeInPipeMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO OffshoreInsulationPufPipeInPipeMeta VALUES
(1233, 'OffshoreInsulationWetFoam', 'OffshoreInsulationWetFoam', 1000, 1070, 3, 0),
(1307, 'OnshoreInsulationWetFoam', 'OnshoreInsulationWetFoam', 1000, 1070, 3, 0);
CREATE TABLE OffshoreInsulationPufPipeInPipe (LookUpRowID INT, [OffshoreInsulationWetFoam] DOUBLE, [OnshoreInsulationWetFoam] DOUBLE);
INSERT INTO OffshoreInsulationPufPipeInPipe VALUES
(1, 0, 0),
(2, 1000000, 1000000);
CREATE TABLE OffshoreInsulationWetFoamMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO OffshoreInsulationWetFoamMeta VALUES
(1233, 'OffshoreInsulationWetFoam', 'OffshoreInsulationWetFoam', 1000, 1070, 3, 0),
(1307, 'OnshoreInsulationWetFoam', 'OnshoreInsulationWetFoam', 1000, 1070, 3, 0);
CREATE TABLE OffshoreInsulationWetFoam (LookUpRowID INT, [OffshoreInsulationWetFoam] DOUBLE, [OnshoreInsulationWetFoam] DOUBLE);
INSERT INTO OffshoreInsulationWetFoam VALUES
(1, 0, 0),
(2, 1000000, 1000000);
CREATE TABLE OffshorePipelinesPriceMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO OffshorePipelinesPriceMeta VALUES
(1247, 'OffshorePipelinesCarbonSteelPipeDiameter', 'OffshorePipelinesCarbonSteelPipeDiameter', 1000, 1070, 3, 0),
(1248, 'OffshorePipelinesCarbonSteelPipePricePerTons', 'OffshorePipelinesCarbonSteelPipePricePerTons', 13000, 4010, 3, 0);
CREATE TABLE OffshorePipelinesPrice (LookUpRowID INT, [OffshorePipelinesCarbonSteelPipeDiameter] DOUBLE, [OffshorePipelinesCarbonSteelPipePricePerTons] DOUBLE);
INSERT INTO OffshorePipelinesPrice VALUES
(1, 0, 1),
(2, 1000000, 1);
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
CREATE TABLE Power_MechanicalRatingMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO Power_MechanicalRatingMeta VALUES
(1555, 'Power_MechanicalRating', 'Power_MechanicalRating', 15000, 7020, 3, 0),
(1556, 'Power_OffshoreConstructionMass', 'Power_OffshoreConstructionMass', 13000, 4010, 3, 0);
CREATE TABLE Power_MechanicalRating (LookUpRowID INT, [Power_MechanicalRating] DOUBLE, [Power_OffshoreConstructionMass] DOUBLE);
INSERT INTO Power_MechanicalRating VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE RiserSystemCostUnitRateCostVsRisersXMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO RiserSystemCostUnitRateCostVsRisersXMeta VALUES
(2071, 'RiserSystemCostUnitRateCostVsRisersY', 'RiserSystemCostUnitRateCostVsRisersY', 0, 0, 3, 0),
(2072, 'RiserSystemCostUnitRateCostVsRisersZ', 'RiserSystemCostUnitRateCostVsRisersZ', 0, 0, 3, 0);
CREATE TABLE RiserSystemCostUnitRateCostVsRisersX (LookUpRowID INT, [RiserSystemCostUnitRateCostVsRisersY] DOUBLE, [RiserSystemCostUnitRateCostVsRisersZ] DOUBLE);
INSERT INTO RiserSystemCostUnitRateCostVsRisersX VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE TabConnectorsCostMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabConnectorsCostMeta VALUES
(102001, 'P150MaxOpPressure_102001', 'P150MaxOpPressure_102001', 0, 0, 3, 0),
(102002, 'P300MaxOpPressure_102002', 'P300MaxOpPressure_102002', 0, 0, 3, 0),
(102003, 'P600MaxOpPressure_102003', 'P600MaxOpPressure_102003', 0, 0, 3, 0),
(102004, 'P900MaxOpPressure_102004', 'P900MaxOpPressure_102004', 0, 0, 3, 0),
(102010, 'P150MaxOpPressure_102010', 'P150MaxOpPressure_102010', 0, 0, 3, 0),
(102011, 'P300MaxOpPressure_102011', 'P300MaxOpPressure_102011', 0, 0, 3, 0),
(102012, 'P600MaxOpPressure_102012', 'P600MaxOpPressure_102012', 0, 0, 3, 0),
(102013, 'P900MaxOpPressure_102013', 'P900MaxOpPressure_102013', 0, 0, 3, 0),
(521532, 'PipelineSize', 'PipelineSize', 1000, 1070, 3, 0),
(521562, 'ConnDiverless3000', 'ConnDiverless3000', 0, 0, 3, 0),
(521592, 'ConnDiverless5000', 'ConnDiverless5000', 0, 0, 3, 0),
(521622, 'ConnDiverless10000', 'ConnDiverless10000', 0, 0, 3, 0),
(521652, 'ConnDiverless15000', 'ConnDiverless15000', 0, 0, 3, 0),
(521682, 'ConnDiver3000', 'ConnDiver3000', 0, 0, 3, 0),
(521712, 'ConnDiver5000', 'ConnDiver5000', 0, 0, 3, 0),
(521742, 'ConnDiver10000', 'ConnDiver10000', 0, 0, 3, 0),
(521772, 'ConnDiver15000', 'ConnDiver15000', 0, 0, 3, 0);
CREATE TABLE TabConnectorsCost (LookUpRowID INT, [P150MaxOpPressure_102001] DOUBLE, [P300MaxOpPressure_102002] DOUBLE, [P600MaxOpPressure_102003] DOUBLE, [P900MaxOpPressure_102004] DOUBLE, [P150MaxOpPressure_102010] DOUBLE, [P300MaxOpPressure_102011] DOUBLE, [P600MaxOpPressure_102012] DOUBLE, [P900MaxOpPressure_102013] DOUBLE, [PipelineSize] DOUBLE, [ConnDiverless3000] DOUBLE, [ConnDiverless5000] DOUBLE, [ConnDiverless10000] DOUBLE, [ConnDiverless15000] DOUBLE, [ConnDiver3000] DOUBLE, [ConnDiver5000] DOUBLE, [ConnDiver10000] DOUBLE, [ConnDiver15000] DOUBLE);
INSERT INTO TabConnectorsCost VALUES
(1, 1, 1, 1, 1, 1, 1, 1, 1, 0, 1, 1, 1, 1, 1, 1, 1, 1),
(2, 1, 1, 1, 1, 1, 1, 1, 1, 1000000, 1, 1, 1, 1, 1, 1, 1, 1);
CREATE TABLE TabLpBendRestrictorMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabLpBendRestrictorMeta VALUES
(312095, 'Diameter', 'Diameter', 1000, 1070, 3, 0),
(313095, 'Cost', 'Cost', 0, 0, 3, 0);
CREATE TABLE TabLpBendRestrictor (LookUpRowID INT, [Diameter] DOUBLE, [Cost] DOUBLE);
INSERT INTO TabLpBendRestrictor VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE TabLpBendStiffenerMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabLpBendStiffenerMeta VALUES
(312064, 'Diameter', 'Diameter', 1000, 1070, 3, 0),
(313064, 'Cost', 'Cost', 0, 0, 3, 0);
CREATE TABLE TabLpBendStiffener (LookUpRowID INT, [Diameter] DOUBLE, [Cost] DOUBLE);
INSERT INTO TabLpBendStiffener VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE TabPLETValveCostMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabPLETValveCostMeta VALUES
(102001, 'P150MaxOpPressure_102001', 'P150MaxOpPressure_102001', 0, 0, 3, 0),
(102002, 'P300MaxOpPressure_102002', 'P300MaxOpPressure_102002', 0, 0, 3, 0),
(102003, 'P600MaxOpPressure_102003', 'P600MaxOpPressure_102003', 0, 0, 3, 0),
(102004, 'P900MaxOpPressure_102004', 'P900MaxOpPressure_102004', 0, 0, 3, 0),
(102010, 'P150MaxOpPressure_102010', 'P150MaxOpPressure_102010', 0, 0, 3, 0),
(102011, 'P300MaxOpPressure_102011', 'P300MaxOpPressure_102011', 0, 0, 3, 0),
(102012, 'P600MaxOpPressure_102012', 'P600MaxOpPressure_102012', 0, 0, 3, 0),
(102013, 'P900MaxOpPressure_102013', 'P900MaxOpPressure_102013', 0, 0, 3, 0),
(520032, 'PipelineSize', 'PipelineSize', 1000, 1070, 3, 0);
CREATE TABLE TabPLETValveCost (LookUpRowID INT, [P150MaxOpPressure_102001] DOUBLE, [P300MaxOpPressure_102002] DOUBLE, [P600MaxOpPressure_102003] DOUBLE, [P900MaxOpPressure_102004] DOUBLE, [P150MaxOpPressure_102010] DOUBLE, [P300MaxOpPressure_102011] DOUBLE, [P600MaxOpPressure_102012] DOUBLE, [P900MaxOpPressure_102013] DOUBLE, [PipelineSize] DOUBLE);
INSERT INTO TabPLETValveCost VALUES
(1, 1, 1, 1, 1, 1, 1, 1, 1, 0),
(2, 1, 1, 1, 1, 1, 1, 1, 1, 1000000);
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
CREATE TABLE TabPLSteelGradesMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabPLSteelGradesMeta VALUES
(102015, 'NameQuestor_ComponentMaterials_SuperDuplex', 'NameQuestor_ComponentMaterials_SuperDuplex', 13000, 4010, 3, 0),
(102016, 'NameQuestor_ComponentMaterials___28358', 'NameQuestor_ComponentMaterials___28358', 13000, 4010, 3, 0),
(102017, 'NameQuestor_ComponentMaterials___6270', 'NameQuestor_ComponentMaterials___6270', 13000, 4010, 3, 0),
(102018, 'NameQuestor_ComponentMaterials___6271', 'NameQuestor_ComponentMaterials___6271', 13000, 4010, 3, 0),
(102019, 'NameQuestor_ComponentMaterials___6275', 'NameQuestor_ComponentMaterials___6275', 13000, 4010, 3, 0),
(102020, 'NameQuestor_ComponentMaterials___6280', 'NameQuestor_ComponentMaterials___6280', 13000, 4010, 3, 0),
(102021, 'NameQuestor_ComponentMaterials___6285', 'NameQuestor_ComponentMaterials___6285', 13000, 4010, 3, 0),
(102022, 'NameQuestor_ComponentMaterials___6290', 'NameQuestor_ComponentMaterials___6290', 13000, 4010, 3, 0),
(102023, 'NominalDiameter_in_02_Up_X_42_inch', 'NominalDiameter_in_02_Up_X_42_inch', 1000, 1070, 3, 0);
CREATE TABLE TabPLSteelGrades (LookUpRowID INT, [NameQuestor_ComponentMaterials_SuperDuplex] DOUBLE, [NameQuestor_ComponentMaterials___28358] DOUBLE, [NameQuestor_ComponentMaterials___6270] DOUBLE, [NameQuestor_ComponentMaterials___6271] DOUBLE, [NameQuestor_ComponentMaterials___6275] DOUBLE, [NameQuestor_ComponentMaterials___6280] DOUBLE, [NameQuestor_ComponentMaterials___6285] DOUBLE, [NameQuestor_ComponentMaterials___6290] DOUBLE, [NominalDiameter_in_02_Up_X_42_inch] DOUBLE);
INSERT INTO TabPLSteelGrades VALUES
(1, 1, 1, 1, 1, 1, 1, 1, 1, 0),
(2, 1, 1, 1, 1, 1, 1, 1, 1, 1000000);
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
CREATE TABLE TabRiserBuoyancyModulesMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabRiserBuoyancyModulesMeta VALUES
(1622331, 'OuterDiameter', 'OuterDiameter', 1000, 1070, 3, 0),
(1623331, 'UnitRate', 'UnitRate', 0, 0, 3, 0);
CREATE TABLE TabRiserBuoyancyModules (LookUpRowID INT, [OuterDiameter] DOUBLE, [UnitRate] DOUBLE);
INSERT INTO TabRiserBuoyancyModules VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE TabSSMPPDriveMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabSSMPPDriveMeta VALUES
(521931, 'PowerPerPump', 'PowerPerPump', 15000, 7020, 3, 0),
(521961, 'PumpDriveCost', 'PumpDriveCost', 0, 0, 3, 0);
CREATE TABLE TabSSMPPDrive (LookUpRowID INT, [PowerPerPump] DOUBLE, [PumpDriveCost] DOUBLE);
INSERT INTO TabSSMPPDrive VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE TabSSMPPPumpMotorMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabSSMPPPumpMotorMeta VALUES
(521831, 'PowerPerPump', 'PowerPerPump', 15000, 7020, 3, 0),
(521861, 'PumpMotorCost', 'PumpMotorCost', 0, 0, 3, 0);
CREATE TABLE TabSSMPPPumpMotor (LookUpRowID INT, [PowerPerPump] DOUBLE, [PumpMotorCost] DOUBLE);
INSERT INTO TabSSMPPPumpMotor VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE TabSSMPPPumpTransformerMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TabSSMPPPumpTransformerMeta VALUES
(521791, 'PowerPerPump', 'PowerPerPump', 15000, 7020, 3, 0),
(521821, 'PumpTransformerCost', 'PumpTransformerCost', 0, 0, 3, 0);
CREATE TABLE TabSSMPPPumpTransformer (LookUpRowID INT, [PowerPerPump] DOUBLE, [PumpTransformerCost] DOUBLE);
INSERT INTO TabSSMPPPumpTransformer VALUES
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
CREATE TABLE TurbineGeneratorDriveMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TurbineGeneratorDriveMeta VALUES
(102400, 'ID', 'ID', 0, 0, 3, 0),
(102401, 'Name', 'Name', 0, 0, 3, 0),
(102402, 'Power', 'Power', 15000, 7020, 3, 0),
(102424, 'GeneratorSetArea', 'GeneratorSetArea', 6000, 2000, 3, 0),
(102425, 'GeneratorSetCost', 'GeneratorSetCost', 0, 0, 3, 0),
(102426, 'GeneratorSetWeight', 'GeneratorSetWeight', 13000, 4010, 3, 0);
CREATE TABLE TurbineGeneratorDrive (LookUpRowID INT, [ID] DOUBLE, [Name] TEXT, [Power] DOUBLE, [GeneratorSetArea] DOUBLE, [GeneratorSetCost] DOUBLE, [GeneratorSetWeight] DOUBLE);
INSERT INTO TurbineGeneratorDrive VALUES
(1, 0, 'row1', 0, 1, 1, 1),
(2, 1000000, 'row2', 1000000, 1, 1, 1);
CREATE TABLE TurbineMechanicalDriveMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO TurbineMechanicalDriveMeta VALUES
(102406, 'ID', 'ID', 0, 0, 3, 0),
(102407, 'Name', 'Name', 0, 0, 3, 0),
(102408, 'Power', 'Power', 15000, 7020, 3, 0),
(102409, 'TurbineArea', 'TurbineArea', 6000, 2000, 3, 0),
(102410, 'TurbineCost', 'TurbineCost', 0, 0, 3, 0),
(102411, 'TurbineWeight', 'TurbineWeight', 13000, 4000, 3, 0),
(102412, 'CompressorSetArea', 'CompressorSetArea', 6000, 2000, 3, 0),
(102413, 'CompressorSetCost', 'CompressorSetCost', 0, 0, 3, 0),
(102414, 'CompressorSetWeight', 'CompressorSetWeight', 0, 0, 3, 0);
CREATE TABLE TurbineMechanicalDrive (LookUpRowID INT, [ID] DOUBLE, [Name] TEXT, [Power] DOUBLE, [TurbineArea] DOUBLE, [TurbineCost] DOUBLE, [TurbineWeight] DOUBLE, [CompressorSetArea] DOUBLE, [CompressorSetCost] DOUBLE, [CompressorSetWeight] DOUBLE);
INSERT INTO TurbineMechanicalDrive VALUES
(1, 0, 'row1', 0, 1, 1, 1, 1, 1, 1),
(2, 1000000, 'row2', 1000000, 1, 1, 1, 1, 1, 1);
CREATE TABLE tabSEPurchaseCostMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tabSEPurchaseCostMeta VALUES
(111001, 'dictTypeColumn', 'dictTypeColumn', 0, 0, 3, 0),
(113001, 'purchaseCostColumn', 'purchaseCostColumn', 0, 0, 3, 0);
CREATE TABLE tabSEPurchaseCost (LookUpRowID INT, [dictTypeColumn] DOUBLE, [purchaseCostColumn] DOUBLE);
INSERT INTO tabSEPurchaseCost VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblIFConstructionCampSizeMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblIFConstructionCampSizeMeta VALUES
(26102001, 'IF_CCamp_Manhours', 'IF_CCamp_Manhours', 27000, 12020, 3, 0),
(26102002, 'IF_CCamp_Months', 'IF_CCamp_Months', 22000, 6050, 3, 0);
CREATE TABLE tblIFConstructionCampSize (LookUpRowID INT, [IF_CCamp_Manhours] DOUBLE, [IF_CCamp_Months] DOUBLE);
INSERT INTO tblIFConstructionCampSize VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblInsSSCVMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblInsSSCVMeta VALUES
(102122, 'PRICINGYEAR', 'PRICINGYEAR', 0, 0, 3, 0),
(900096, 'OPERCOSTRATEHIRE', 'OPERCOSTRATEHIRE', 22000, 6030, 3, 0);
CREATE TABLE tblInsSSCV (LookUpRowID INT, [PRICINGYEAR] DOUBLE, [OPERCOSTRATEHIRE] DOUBLE);
INSERT INTO tblInsSSCV VALUES
(1, 1, 0),
(2, 1, 1000000);
CREATE TABLE tblInterventionToolMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblInterventionToolMeta VALUES
(100985, 'ColumnWells', 'ColumnWells', 0, 0, 3, 0),
(100986, 'Index_100986', 'Index_100986', 0, 0, 3, 0);
CREATE TABLE tblInterventionTool (LookUpRowID INT, [ColumnWells] DOUBLE, [Index_100986] DOUBLE);
INSERT INTO tblInterventionTool VALUES
(1, 0, 1),
(2, 1000000, 1);
CREATE TABLE tblLinePipeHdpeMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblLinePipeHdpeMeta VALUES
(102123, 'JONLINEPIPEHDPE_SDR_6_7', 'JONLINEPIPEHDPE_SDR_6_7', 1000, 1000, 3, 0),
(7100051, 'JONLINEPIPEHDPE_SDR', 'JONLINEPIPEHDPE_SDR', 0, 0, 3, 0),
(7100072, 'SDR_7', 'SDR_7', 1000, 1000, 3, 0),
(7100092, 'SDR_9', 'SDR_9', 1000, 1000, 3, 0),
(7100112, 'SDR_11', 'SDR_11', 1000, 1000, 3, 0),
(7100132, 'SDR_13_5', 'SDR_13_5', 1000, 1000, 3, 0),
(7100152, 'SDR_17', 'SDR_17', 1000, 1000, 3, 0),
(7100172, 'SDR_21', 'SDR_21', 1000, 1000, 3, 0),
(7100192, 'SDR_26', 'SDR_26', 1000, 1000, 3, 0),
(7100212, 'SDR_32_5', 'SDR_32_5', 1000, 1000, 3, 0);
CREATE TABLE tblLinePipeHdpe (LookUpRowID INT, [JONLINEPIPEHDPE_SDR_6_7] DOUBLE, [JONLINEPIPEHDPE_SDR] DOUBLE, [SDR_7] DOUBLE, [SDR_9] DOUBLE, [SDR_11] DOUBLE, [SDR_13_5] DOUBLE, [SDR_17] DOUBLE, [SDR_21] DOUBLE, [SDR_26] DOUBLE, [SDR_32_5] DOUBLE);
INSERT INTO tblLinePipeHdpe VALUES
(1, 1, 0, 1, 1, 1, 1, 1, 1, 1, 1),
(2, 1, 1000000, 1, 1, 1, 1, 1, 1, 1, 1);
CREATE TABLE tblMatShoreApproachMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblMatShoreApproachMeta VALUES
(1612312, 'ShoreApproachMaterialsEightInchLine', 'ShoreApproachMaterialsEightInchLine', 1000, 1070, 3, 0),
(1612322, 'ShoreApproachMaterialsBeachApproach', 'ShoreApproachMaterialsBeachApproach', 0, 0, 3, 0),
(1612332, 'ShoreApproachMaterialsHighCliffSeawallApproach', 'ShoreApproachMaterialsHighCliffSeawallApproach', 0, 0, 3, 0),
(1612342, 'ShoreApproachMaterialsFjordApproach', 'ShoreApproachMaterialsFjordApproach', 0, 0, 3, 0);
CREATE TABLE tblMatShoreApproach (LookUpRowID INT, [ShoreApproachMaterialsEightInchLine] DOUBLE, [ShoreApproachMaterialsBeachApproach] DOUBLE, [ShoreApproachMaterialsHighCliffSeawallApproach] DOUBLE, [ShoreApproachMaterialsFjordApproach] DOUBLE);
INSERT INTO tblMatShoreApproach VALUES
(1, 0, 1, 1, 1),
(2, 1000000, 1, 1, 1);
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
CREATE TABLE tblRtfOnLoadControlTypeMinMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblRtfOnLoadControlTypeMinMeta VALUES
(100626, 'Time01_MinODInches', 'Time01_MinODInches', 0, 0, 3, 0),
(100627, 'Time19_MaxODInches', 'Time19_MaxODInches', 0, 0, 3, 0),
(100628, 'Time02_MinODInches', 'Time02_MinODInches', 0, 0, 3, 0),
(100629, 'Time20_MaxODInches', 'Time20_MaxODInches', 0, 0, 3, 0),
(100630, 'Time03_MinODInches', 'Time03_MinODInches', 0, 0, 3, 0),
(100631, 'Time21_MaxODInches', 'Time21_MaxODInches', 0, 0, 3, 0),
(100632, 'Time04_MinODInches', 'Time04_MinODInches', 0, 0, 3, 0),
(100633, 'Time22_MaxODInches', 'Time22_MaxODInches', 0, 0, 3, 0),
(100634, 'Time06_MinODInches', 'Time06_MinODInches', 0, 0, 3, 0),
(100635, 'Time24_MaxODInches', 'Time24_MaxODInches', 0, 0, 3, 0),
(100636, 'Time07_MinODInches', 'Time07_MinODInches', 0, 0, 3, 0),
(100637, 'Time25_MaxODInches', 'Time25_MaxODInches', 0, 0, 3, 0),
(100879, 'Medium_100879', 'Medium_100879', 0, 0, 3, 0),
(100880, 'Low_100880', 'Low_100880', 0, 0, 3, 0),
(100881, 'Medium_100881', 'Medium_100881', 0, 0, 3, 0),
(100882, 'Low_100882', 'Low_100882', 0, 0, 3, 0);
CREATE TABLE tblRtfOnLoadControlTypeMin (LookUpRowID INT, [Time01_MinODInches] DOUBLE, [Time19_MaxODInches] DOUBLE, [Time02_MinODInches] DOUBLE, [Time20_MaxODInches] DOUBLE, [Time03_MinODInches] DOUBLE, [Time21_MaxODInches] DOUBLE, [Time04_MinODInches] DOUBLE, [Time22_MaxODInches] DOUBLE, [Time06_MinODInches] DOUBLE, [Time24_MaxODInches] DOUBLE, [Time07_MinODInches] DOUBLE, [Time25_MaxODInches] DOUBLE, [Medium_100879] DOUBLE, [Low_100880] DOUBLE, [Medium_100881] DOUBLE, [Low_100882] DOUBLE);
INSERT INTO tblRtfOnLoadControlTypeMin VALUES
(1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 1, 0, 0, 1, 1),
(2, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1, 1000000, 1000000, 1, 1);
CREATE TABLE tblRtfOnLoadFlowLineMinMaxMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblRtfOnLoadFlowLineMinMaxMeta VALUES
(100876, 'Material01_MinInchesDiameter', 'Material01_MinInchesDiameter', 1000, 1070, 3, 0),
(100877, 'Material31_MaxInchDiameter', 'Material31_MaxInchDiameter', 13000, 4010, 3, 0),
(100878, 'LengthCostRate16_CostPerMeter', 'LengthCostRate16_CostPerMeter', 1000, 1010, 3, 0);
CREATE TABLE tblRtfOnLoadFlowLineMinMax (LookUpRowID INT, [Material01_MinInchesDiameter] DOUBLE, [Material31_MaxInchDiameter] DOUBLE, [LengthCostRate16_CostPerMeter] DOUBLE);
INSERT INTO tblRtfOnLoadFlowLineMinMax VALUES
(1, 0, 1, 1),
(2, 1000000, 1, 1);
CREATE TABLE tblRtfOnLoadVapourArmsMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblRtfOnLoadVapourArmsMeta VALUES
(100907, 'LoadingArm01_Low', 'LoadingArm01_Low', 0, 0, 3, 0),
(100908, 'LoadingArm31_High', 'LoadingArm31_High', 0, 0, 3, 0),
(100909, 'SizeInches01_Min', 'SizeInches01_Min', 1000, 1070, 3, 0);
CREATE TABLE tblRtfOnLoadVapourArms (LookUpRowID INT, [LoadingArm01_Low] DOUBLE, [LoadingArm31_High] DOUBLE, [SizeInches01_Min] DOUBLE);
INSERT INTO tblRtfOnLoadVapourArms VALUES
(1, 1, 1, 0),
(2, 1, 1, 1000000);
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
CREATE TABLE tblSSTXMPPControlMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblSSTXMPPControlMeta VALUES
(102290, 'MasterControlStationPower', 'MasterControlStationPower', 15000, 7020, 3, 0),
(102291, 'MasterControlStationCost', 'MasterControlStationCost', 0, 0, 3, 0),
(102292, 'HydraulicPowerUnitCost', 'HydraulicPowerUnitCost', 0, 0, 3, 0),
(102293, 'UmbilicalTerminationUnitCost', 'UmbilicalTerminationUnitCost', 0, 0, 3, 0);
CREATE TABLE tblSSTXMPPControl (LookUpRowID INT, [MasterControlStationPower] DOUBLE, [MasterControlStationCost] DOUBLE, [HydraulicPowerUnitCost] DOUBLE, [UmbilicalTerminationUnitCost] DOUBLE);
INSERT INTO tblSSTXMPPControl VALUES
(1, 0, 1, 1, 1),
(2, 1000000, 1, 1, 1);
CREATE TABLE tblSSTXMPPDriveMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblSSTXMPPDriveMeta VALUES
(100970, 'DriveCost', 'DriveCost', 0, 0, 3, 0),
(102294, 'PowerPerPump', 'PowerPerPump', 15000, 7020, 3, 0);
CREATE TABLE tblSSTXMPPDrive (LookUpRowID INT, [DriveCost] DOUBLE, [PowerPerPump] DOUBLE);
INSERT INTO tblSSTXMPPDrive VALUES
(1, 1, 0),
(2, 1, 1000000);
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
CREATE TABLE tblTXGasEnginesMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblTXGasEnginesMeta VALUES
(100749, 'MandatoryWeight__te_100749', 'MandatoryWeight__te_100749', 13000, 4010, 3, 0),
(100750, 'Area__m2_100750', 'Area__m2_100750', 13000, 4010, 3, 0),
(100751, 'Mandatory_USD_1999_100751', 'Mandatory_USD_1999_100751', 13000, 4010, 3, 0),
(100753, 'Power__MW', 'Power__MW', 15000, 7020, 3, 0),
(100754, 'Power', 'Power', 15000, 7010, 3, 0),
(100755, 'CostImp_US_per_kW', 'CostImp_US_per_kW', 0, 0, 3, 0),
(100756, 'Weight', 'Weight', 13000, 4010, 3, 0),
(9605361, 'MandatoryWeight__te_9605361', 'MandatoryWeight__te_9605361', 13000, 4010, 3, 0),
(9605461, 'Mandatory_USD_1999_9605461', 'Mandatory_USD_1999_9605461', 13000, 4010, 3, 0),
(9606061, 'Area__m2_9606061', 'Area__m2_9606061', 13000, 4010, 3, 0);
CREATE TABLE tblTXGasEngines (LookUpRowID INT, [MandatoryWeight__te_100749] DOUBLE, [Area__m2_100750] DOUBLE, [Mandatory_USD_1999_100751] DOUBLE, [Power__MW] DOUBLE, [Power] DOUBLE, [CostImp_US_per_kW] DOUBLE, [Weight] DOUBLE, [MandatoryWeight__te_9605361] DOUBLE, [Mandatory_USD_1999_9605461] DOUBLE, [Area__m2_9606061] DOUBLE);
INSERT INTO tblTXGasEngines VALUES
(1, 1, 1, 1, 0, 0, 1, 1, 1, 1, 1),
(2, 1, 1, 1, 1000000, 1000000, 1, 1, 1, 1, 1);
CREATE TABLE tblTXMicroturbinesMeta (EnumValue INT, enumName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT, LookUpID INT, IsCurrency BIT);
INSERT INTO tblTXMicroturbinesMeta VALUES
(100560, 'Equipment_Description', 'Equipment_Description', 0, 0, 3, 0),
(100561, 'Power__MW', 'Power__MW', 15000, 7020, 3, 0),
(100562, 'EquipmentID', 'EquipmentID', 0, 0, 3, 0),
(100563, 'MandatoryWeight__te', 'MandatoryWeight__te', 13000, 4010, 3, 0),
(100564, 'Mandatory_USD_1999', 'Mandatory_USD_1999', 0, 0, 3, 0);
CREATE TABLE tblTXMicroturbines (LookUpRowID INT, [Equipment_Description] TEXT, [Power__MW] DOUBLE, [EquipmentID] DOUBLE, [MandatoryWeight__te] DOUBLE, [Mandatory_USD_1999] DOUBLE);
INSERT INTO tblTXMicroturbines VALUES
(1, 'row1', 0, 0, 1, 1),
(2, 'row2', 1000000, 1000000, 1, 1);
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
ALTER TABLE Capital_Equipment_Report ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE Capital_Equipment_Report ADD COLUMN UserEditName TEXT;
ALTER TABLE Capital_Equipment_Report ADD COLUMN UserEditTime DATETIME;
ALTER TABLE CostDatabaseLookupTableHipps ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE CostDatabaseLookupTableHipps ADD COLUMN UserEditName TEXT;
ALTER TABLE CostDatabaseLookupTableHipps ADD COLUMN UserEditTime DATETIME;
ALTER TABLE CostDatabaseLookupTableSubseaDistributionUnitConnectorScale ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE CostDatabaseLookupTableSubseaDistributionUnitConnectorScale ADD COLUMN UserEditName TEXT;
ALTER TABLE CostDatabaseLookupTableSubseaDistributionUnitConnectorScale ADD COLUMN UserEditTime DATETIME;
ALTER TABLE CostJ5BargeSpreadStd ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE CostJ5BargeSpreadStd ADD COLUMN UserEditName TEXT;
ALTER TABLE CostJ5BargeSpreadStd ADD COLUMN UserEditTime DATETIME;
ALTER TABLE CostJ5BargeTransSpreadTowing ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE CostJ5BargeTransSpreadTowing ADD COLUMN UserEditName TEXT;
ALTER TABLE CostJ5BargeTransSpreadTowing ADD COLUMN UserEditTime DATETIME;
ALTER TABLE CostJ5RigCost ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE CostJ5RigCost ADD COLUMN UserEditName TEXT;
ALTER TABLE CostJ5RigCost ADD COLUMN UserEditTime DATETIME;
ALTER TABLE CostLngTank36Ni ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE CostLngTank36Ni ADD COLUMN UserEditName TEXT;
ALTER TABLE CostLngTank36Ni ADD COLUMN UserEditTime DATETIME;
ALTER TABLE CostLngTank3GMembranePrestressed ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE CostLngTank3GMembranePrestressed ADD COLUMN UserEditName TEXT;
ALTER TABLE CostLngTank3GMembranePrestressed ADD COLUMN UserEditTime DATETIME;
ALTER TABLE CostLngTank3GMembraneSelfSupporting ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE CostLngTank3GMembraneSelfSupporting ADD COLUMN UserEditName TEXT;
ALTER TABLE CostLngTank3GMembraneSelfSupporting ADD COLUMN UserEditTime DATETIME;
ALTER TABLE CostLngTank9Ni ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE CostLngTank9Ni ADD COLUMN UserEditName TEXT;
ALTER TABLE CostLngTank9Ni ADD COLUMN UserEditTime DATETIME;
ALTER TABLE Cost_pivRiserDiameterSizeFactorTable ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE Cost_pivRiserDiameterSizeFactorTable ADD COLUMN UserEditName TEXT;
ALTER TABLE Cost_pivRiserDiameterSizeFactorTable ADD COLUMN UserEditTime DATETIME;
ALTER TABLE Cost_pivSpoolsFlangesAndFittingsDiameterTable ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE Cost_pivSpoolsFlangesAndFittingsDiameterTable ADD COLUMN UserEditName TEXT;
ALTER TABLE Cost_pivSpoolsFlangesAndFittingsDiameterTable ADD COLUMN UserEditTime DATETIME;
ALTER TABLE DataItem5051 ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE DataItem5051 ADD COLUMN UserEditName TEXT;
ALTER TABLE DataItem5051 ADD COLUMN UserEditTime DATETIME;
ALTER TABLE DataItem511311 ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE DataItem511311 ADD COLUMN UserEditName TEXT;
ALTER TABLE DataItem511311 ADD COLUMN UserEditTime DATETIME;
ALTER TABLE DataItem900090 ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE DataItem900090 ADD COLUMN UserEditName TEXT;
ALTER TABLE DataItem900090 ADD COLUMN UserEditTime DATETIME;
ALTER TABLE DataItem900120 ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE DataItem900120 ADD COLUMN UserEditName TEXT;
ALTER TABLE DataItem900120 ADD COLUMN UserEditTime DATETIME;
ALTER TABLE DataItem9605901 ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE DataItem9605901 ADD COLUMN UserEditName TEXT;
ALTER TABLE DataItem9605901 ADD COLUMN UserEditTime DATETIME;
ALTER TABLE FaultTolerantTurbine ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE FaultTolerantTurbine ADD COLUMN UserEditName TEXT;
ALTER TABLE FaultTolerantTurbine ADD COLUMN UserEditTime DATETIME;
ALTER TABLE FaultTolerantTurbineMechanicalDrive ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE FaultTolerantTurbineMechanicalDrive ADD COLUMN UserEditName TEXT;
ALTER TABLE FaultTolerantTurbineMechanicalDrive ADD COLUMN UserEditTime DATETIME;
ALTER TABLE OffshoreInsulationAerogelPipeInPipe ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE OffshoreInsulationAerogelPipeInPipe ADD COLUMN UserEditName TEXT;
ALTER TABLE OffshoreInsulationAerogelPipeInPipe ADD COLUMN UserEditTime DATETIME;
ALTER TABLE OffshoreInsulationItpPipeInPipe ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE OffshoreInsulationItpPipeInPipe ADD COLUMN UserEditName TEXT;
ALTER TABLE OffshoreInsulationItpPipeInPipe ADD COLUMN UserEditTime DATETIME;
ALTER TABLE OffshoreInsulationPufPipeInPipe ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE OffshoreInsulationPufPipeInPipe ADD COLUMN UserEditName TEXT;
ALTER TABLE OffshoreInsulationPufPipeInPipe ADD COLUMN UserEditTime DATETIME;
ALTER TABLE OffshoreInsulationWetFoam ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE OffshoreInsulationWetFoam ADD COLUMN UserEditName TEXT;
ALTER TABLE OffshoreInsulationWetFoam ADD COLUMN UserEditTime DATETIME;
ALTER TABLE OffshorePipelinesPrice ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE OffshorePipelinesPrice ADD COLUMN UserEditName TEXT;
ALTER TABLE OffshorePipelinesPrice ADD COLUMN UserEditTime DATETIME;
ALTER TABLE PhysicalProperties ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE PhysicalProperties ADD COLUMN UserEditName TEXT;
ALTER TABLE PhysicalProperties ADD COLUMN UserEditTime DATETIME;
ALTER TABLE Power_MechanicalRating ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE Power_MechanicalRating ADD COLUMN UserEditName TEXT;
ALTER TABLE Power_MechanicalRating ADD COLUMN UserEditTime DATETIME;
ALTER TABLE RiserSystemCostUnitRateCostVsRisersX ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE RiserSystemCostUnitRateCostVsRisersX ADD COLUMN UserEditName TEXT;
ALTER TABLE RiserSystemCostUnitRateCostVsRisersX ADD COLUMN UserEditTime DATETIME;
ALTER TABLE TabConnectorsCost ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE TabConnectorsCost ADD COLUMN UserEditName TEXT;
ALTER TABLE TabConnectorsCost ADD COLUMN UserEditTime DATETIME;
ALTER TABLE TabLpBendRestrictor ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE TabLpBendRestrictor ADD COLUMN UserEditName TEXT;
ALTER TABLE TabLpBendRestrictor ADD COLUMN UserEditTime DATETIME;
ALTER TABLE TabLpBendStiffener ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE TabLpBendStiffener ADD COLUMN UserEditName TEXT;
ALTER TABLE TabLpBendStiffener ADD COLUMN UserEditTime DATETIME;
ALTER TABLE TabPLETValveCost ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE TabPLETValveCost ADD COLUMN UserEditName TEXT;
ALTER TABLE TabPLETValveCost ADD COLUMN UserEditTime DATETIME;
ALTER TABLE TabPLMaterialProperties ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE TabPLMaterialProperties ADD COLUMN UserEditName TEXT;
ALTER TABLE TabPLMaterialProperties ADD COLUMN UserEditTime DATETIME;
ALTER TABLE TabPLSteelGrades ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE TabPLSteelGrades ADD COLUMN UserEditName TEXT;
ALTER TABLE TabPLSteelGrades ADD COLUMN UserEditTime DATETIME;
ALTER TABLE TabPRControlCommPowerDemand ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE TabPRControlCommPowerDemand ADD COLUMN UserEditName TEXT;
ALTER TABLE TabPRControlCommPowerDemand ADD COLUMN UserEditTime DATETIME;
ALTER TABLE TabPRSafety ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE TabPRSafety ADD COLUMN UserEditName TEXT;
ALTER TABLE TabPRSafety ADD COLUMN UserEditTime DATETIME;
ALTER TABLE TabRiserBuoyancyModules ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE TabRiserBuoyancyModules ADD COLUMN UserEditName TEXT;
ALTER TABLE TabRiserBuoyancyModules ADD COLUMN UserEditTime DATETIME;
ALTER TABLE TabSSMPPDrive ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE TabSSMPPDrive ADD COLUMN UserEditName TEXT;
ALTER TABLE TabSSMPPDrive ADD COLUMN UserEditTime DATETIME;
ALTER TABLE TabSSMPPPumpMotor ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE TabSSMPPPumpMotor ADD COLUMN UserEditName TEXT;
ALTER TABLE TabSSMPPPumpMotor ADD COLUMN UserEditTime DATETIME;
ALTER TABLE TabSSMPPPumpTransformer ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE TabSSMPPPumpTransformer ADD COLUMN UserEditName TEXT;
ALTER TABLE TabSSMPPPumpTransformer ADD COLUMN UserEditTime DATETIME;
ALTER TABLE TabTFControlCommPowerDemand ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE TabTFControlCommPowerDemand ADD COLUMN UserEditName TEXT;
ALTER TABLE TabTFControlCommPowerDemand ADD COLUMN UserEditTime DATETIME;
ALTER TABLE TabTFLNGVAPORIZERWEIGHTS ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE TabTFLNGVAPORIZERWEIGHTS ADD COLUMN UserEditName TEXT;
ALTER TABLE TabTFLNGVAPORIZERWEIGHTS ADD COLUMN UserEditTime DATETIME;
ALTER TABLE TabTFMETERINGWEIGHTS ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE TabTFMETERINGWEIGHTS ADD COLUMN UserEditName TEXT;
ALTER TABLE TabTFMETERINGWEIGHTS ADD COLUMN UserEditTime DATETIME;
ALTER TABLE TabTFSafety ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE TabTFSafety ADD COLUMN UserEditName TEXT;
ALTER TABLE TabTFSafety ADD COLUMN UserEditTime DATETIME;
ALTER TABLE TabTXFlareWeights ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE TabTXFlareWeights ADD COLUMN UserEditName TEXT;
ALTER TABLE TabTXFlareWeights ADD COLUMN UserEditTime DATETIME;
ALTER TABLE TabTXLiquidMeter ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE TabTXLiquidMeter ADD COLUMN UserEditName TEXT;
ALTER TABLE TabTXLiquidMeter ADD COLUMN UserEditTime DATETIME;
ALTER TABLE TabWEManifoldGasWeight ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE TabWEManifoldGasWeight ADD COLUMN UserEditName TEXT;
ALTER TABLE TabWEManifoldGasWeight ADD COLUMN UserEditTime DATETIME;
ALTER TABLE TabWEManifoldLiquidWeight ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE TabWEManifoldLiquidWeight ADD COLUMN UserEditName TEXT;
ALTER TABLE TabWEManifoldLiquidWeight ADD COLUMN UserEditTime DATETIME;
ALTER TABLE TabWEPowerDistribution ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE TabWEPowerDistribution ADD COLUMN UserEditName TEXT;
ALTER TABLE TabWEPowerDistribution ADD COLUMN UserEditTime DATETIME;
ALTER TABLE TurbineGeneratorDrive ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE TurbineGeneratorDrive ADD COLUMN UserEditName TEXT;
ALTER TABLE TurbineGeneratorDrive ADD COLUMN UserEditTime DATETIME;
ALTER TABLE TurbineMechanicalDrive ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE TurbineMechanicalDrive ADD COLUMN UserEditName TEXT;
ALTER TABLE TurbineMechanicalDrive ADD COLUMN UserEditTime DATETIME;
ALTER TABLE tabSEPurchaseCost ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE tabSEPurchaseCost ADD COLUMN UserEditName TEXT;
ALTER TABLE tabSEPurchaseCost ADD COLUMN UserEditTime DATETIME;
ALTER TABLE tblIFConstructionCampSize ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE tblIFConstructionCampSize ADD COLUMN UserEditName TEXT;
ALTER TABLE tblIFConstructionCampSize ADD COLUMN UserEditTime DATETIME;
ALTER TABLE tblInsSSCV ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE tblInsSSCV ADD COLUMN UserEditName TEXT;
ALTER TABLE tblInsSSCV ADD COLUMN UserEditTime DATETIME;
ALTER TABLE tblInterventionTool ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE tblInterventionTool ADD COLUMN UserEditName TEXT;
ALTER TABLE tblInterventionTool ADD COLUMN UserEditTime DATETIME;
ALTER TABLE tblLinePipeHdpe ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE tblLinePipeHdpe ADD COLUMN UserEditName TEXT;
ALTER TABLE tblLinePipeHdpe ADD COLUMN UserEditTime DATETIME;
ALTER TABLE tblMatShoreApproach ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE tblMatShoreApproach ADD COLUMN UserEditName TEXT;
ALTER TABLE tblMatShoreApproach ADD COLUMN UserEditTime DATETIME;
ALTER TABLE tblMeteringWeights ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE tblMeteringWeights ADD COLUMN UserEditName TEXT;
ALTER TABLE tblMeteringWeights ADD COLUMN UserEditTime DATETIME;
ALTER TABLE tblPFManifoldMassBLC ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE tblPFManifoldMassBLC ADD COLUMN UserEditName TEXT;
ALTER TABLE tblPFManifoldMassBLC ADD COLUMN UserEditTime DATETIME;
ALTER TABLE tblPLOnStationSafety ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE tblPLOnStationSafety ADD COLUMN UserEditName TEXT;
ALTER TABLE tblPLOnStationSafety ADD COLUMN UserEditTime DATETIME;
ALTER TABLE tblPRDepuraterArea ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE tblPRDepuraterArea ADD COLUMN UserEditName TEXT;
ALTER TABLE tblPRDepuraterArea ADD COLUMN UserEditTime DATETIME;
ALTER TABLE tblPRDepuraterPower ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE tblPRDepuraterPower ADD COLUMN UserEditName TEXT;
ALTER TABLE tblPRDepuraterPower ADD COLUMN UserEditTime DATETIME;
ALTER TABLE tblPRDepuraterWeight ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE tblPRDepuraterWeight ADD COLUMN UserEditName TEXT;
ALTER TABLE tblPRDepuraterWeight ADD COLUMN UserEditTime DATETIME;
ALTER TABLE tblPRFlashDrumArea ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE tblPRFlashDrumArea ADD COLUMN UserEditName TEXT;
ALTER TABLE tblPRFlashDrumArea ADD COLUMN UserEditTime DATETIME;
ALTER TABLE tblPRFlashDrumWeight ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE tblPRFlashDrumWeight ADD COLUMN UserEditName TEXT;
ALTER TABLE tblPRFlashDrumWeight ADD COLUMN UserEditTime DATETIME;
ALTER TABLE tblPRTPSArea ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE tblPRTPSArea ADD COLUMN UserEditName TEXT;
ALTER TABLE tblPRTPSArea ADD COLUMN UserEditTime DATETIME;
ALTER TABLE tblPRTPSWeight ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE tblPRTPSWeight ADD COLUMN UserEditName TEXT;
ALTER TABLE tblPRTPSWeight ADD COLUMN UserEditTime DATETIME;
ALTER TABLE tblRtfOnAirSeparationUnitSize ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE tblRtfOnAirSeparationUnitSize ADD COLUMN UserEditName TEXT;
ALTER TABLE tblRtfOnAirSeparationUnitSize ADD COLUMN UserEditTime DATETIME;
ALTER TABLE tblRtfOnLoadControlTypeMin ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE tblRtfOnLoadControlTypeMin ADD COLUMN UserEditName TEXT;
ALTER TABLE tblRtfOnLoadControlTypeMin ADD COLUMN UserEditTime DATETIME;
ALTER TABLE tblRtfOnLoadFlowLineMinMax ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE tblRtfOnLoadFlowLineMinMax ADD COLUMN UserEditName TEXT;
ALTER TABLE tblRtfOnLoadFlowLineMinMax ADD COLUMN UserEditTime DATETIME;
ALTER TABLE tblRtfOnLoadVapourArms ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE tblRtfOnLoadVapourArms ADD COLUMN UserEditName TEXT;
ALTER TABLE tblRtfOnLoadVapourArms ADD COLUMN UserEditTime DATETIME;
ALTER TABLE tblRtfOnMassBLC ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE tblRtfOnMassBLC ADD COLUMN UserEditName TEXT;
ALTER TABLE tblRtfOnMassBLC ADD COLUMN UserEditTime DATETIME;
ALTER TABLE tblRtfOnMassCCS ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE tblRtfOnMassCCS ADD COLUMN UserEditName TEXT;
ALTER TABLE tblRtfOnMassCCS ADD COLUMN UserEditTime DATETIME;
ALTER TABLE tblRtfOnMassDCS ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE tblRtfOnMassDCS ADD COLUMN UserEditName TEXT;
ALTER TABLE tblRtfOnMassDCS ADD COLUMN UserEditTime DATETIME;
ALTER TABLE tblRtfOnMetering ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE tblRtfOnMetering ADD COLUMN UserEditName TEXT;
ALTER TABLE tblRtfOnMetering ADD COLUMN UserEditTime DATETIME;
ALTER TABLE tblRtfOnSafety ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE tblRtfOnSafety ADD COLUMN UserEditName TEXT;
ALTER TABLE tblRtfOnSafety ADD COLUMN UserEditTime DATETIME;
ALTER TABLE tblRtfOnUtilFG ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE tblRtfOnUtilFG ADD COLUMN UserEditName TEXT;
ALTER TABLE tblRtfOnUtilFG ADD COLUMN UserEditTime DATETIME;
ALTER TABLE tblRtfOnUtilHM ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE tblRtfOnUtilHM ADD COLUMN UserEditName TEXT;
ALTER TABLE tblRtfOnUtilHM ADD COLUMN UserEditTime DATETIME;
ALTER TABLE tblSSTXMPPControl ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE tblSSTXMPPControl ADD COLUMN UserEditName TEXT;
ALTER TABLE tblSSTXMPPControl ADD COLUMN UserEditTime DATETIME;
ALTER TABLE tblSSTXMPPDrive ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE tblSSTXMPPDrive ADD COLUMN UserEditName TEXT;
ALTER TABLE tblSSTXMPPDrive ADD COLUMN UserEditTime DATETIME;
ALTER TABLE tblTFMassBLC ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE tblTFMassBLC ADD COLUMN UserEditName TEXT;
ALTER TABLE tblTFMassBLC ADD COLUMN UserEditTime DATETIME;
ALTER TABLE tblTFMassCCS ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE tblTFMassCCS ADD COLUMN UserEditName TEXT;
ALTER TABLE tblTFMassCCS ADD COLUMN UserEditTime DATETIME;
ALTER TABLE tblTFMassDCS ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE tblTFMassDCS ADD COLUMN UserEditName TEXT;
ALTER TABLE tblTFMassDCS ADD COLUMN UserEditTime DATETIME;
ALTER TABLE tblTXGasEngines ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE tblTXGasEngines ADD COLUMN UserEditName TEXT;
ALTER TABLE tblTXGasEngines ADD COLUMN UserEditTime DATETIME;
ALTER TABLE tblTXMicroturbines ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE tblTXMicroturbines ADD COLUMN UserEditName TEXT;
ALTER TABLE tblTXMicroturbines ADD COLUMN UserEditTime DATETIME;
ALTER TABLE tblUtilitiesCoolingMedium ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE tblUtilitiesCoolingMedium ADD COLUMN UserEditName TEXT;
ALTER TABLE tblUtilitiesCoolingMedium ADD COLUMN UserEditTime DATETIME;
ALTER TABLE tblUtilitiesFlareSystem ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE tblUtilitiesFlareSystem ADD COLUMN UserEditName TEXT;
ALTER TABLE tblUtilitiesFlareSystem ADD COLUMN UserEditTime DATETIME;
ALTER TABLE tblUtilitiesHeatingMedium ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE tblUtilitiesHeatingMedium ADD COLUMN UserEditName TEXT;
ALTER TABLE tblUtilitiesHeatingMedium ADD COLUMN UserEditTime DATETIME;
ALTER TABLE tblUtilitiesProducedWater ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE tblUtilitiesProducedWater ADD COLUMN UserEditName TEXT;
ALTER TABLE tblUtilitiesProducedWater ADD COLUMN UserEditTime DATETIME;
ALTER TABLE tblUtilitiesSeaWaterLiftSystem ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE tblUtilitiesSeaWaterLiftSystem ADD COLUMN UserEditName TEXT;
ALTER TABLE tblUtilitiesSeaWaterLiftSystem ADD COLUMN UserEditTime DATETIME;
ALTER TABLE tblWEPigLaunch ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE tblWEPigLaunch ADD COLUMN UserEditName TEXT;
ALTER TABLE tblWEPigLaunch ADD COLUMN UserEditTime DATETIME;
ALTER TABLE tblWIFineFilterWeights ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE tblWIFineFilterWeights ADD COLUMN UserEditName TEXT;
ALTER TABLE tblWIFineFilterWeights ADD COLUMN UserEditTime DATETIME;
ALTER TABLE tblWIVacuumDeaeratorWeights ADD COLUMN UserEdited BIT DEFAULT 0;
ALTER TABLE tblWIVacuumDeaeratorWeights ADD COLUMN UserEditName TEXT;
ALTER TABLE tblWIVacuumDeaeratorWeights ADD COLUMN UserEditTime DATETIME;
CREATE TABLE Overall (ContractingStrategyName TEXT, CurrencyName TEXT, CurrencySymbol TEXT, CurrencyConversion DOUBLE, CreatedTime DATETIME, CreatedBy TEXT, LastModified DATETIME, LastModifiedBy TEXT, [GUID] TEXT, VersionMajor SMALLINT, VersionMinor SMALLINT, VersionRevision SMALLINT, IsTemplate BIT, RegionID INT);
INSERT INTO Overall VALUES ('North Sea', 'US Dollar', 'USD', 1, '2024-01-01 00:00:00', 'Questor', '2024-01-01 00:00:00', 'Questor', '{00000000-0000-0000-0000-000000000001}', 8, 0, 0, -1, 1);
CREATE TABLE OverallCostCentres (CostCentreID INT, FromCSName TEXT, FromCSFile TEXT, FromCSGUID TEXT, TemplateFile TEXT, TemplateName TEXT, ExchangeRate DOUBLE, CurrencyAbbr TEXT, FromCSRegionID INT);
