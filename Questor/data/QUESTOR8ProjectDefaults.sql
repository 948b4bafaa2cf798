-- QUESTOR8ProjectDefaults.sql: project defaults database (regions, countries, basins, concepts), in
-- plain SQL text, written from the program's callers with plain values that let each lookup find its
-- row. The OleDb stand-in (stubs/OleDb) builds the SQLite database from this text the first time the
-- program opens the file.
CREATE TABLE QuestorRegion (QuestorRegionID INT, QuestorRegionName TEXT, RegionFilename TEXT, DisallowProjectCreation BIT);
INSERT INTO QuestorRegion VALUES (1, 'North Sea', 'NorthSea', 0);
CREATE TABLE QuestorOnshoreRegion (QuestorRegionID INT, QuestorRegionName TEXT, RegionFilename TEXT, DisallowProjectCreation BIT);
INSERT INTO QuestorOnshoreRegion VALUES (10008, 'North America', 'NorthAmerica', 0);
CREATE TABLE Region (RegionID INT, RegionName TEXT, DisallowProjectCreation BIT);
-- Europe is region 1, whose countries the project properties dialog lists when it opens; North America is 17, the
-- Region enum's value that the onshore procured-in-region check compares with.
INSERT INTO Region VALUES (1, 'Europe', 0), (17, 'North America', 0);
CREATE TABLE DefaultCostDatabasesOffshore (CountryID INT, RegionID INT, CountryName TEXT, DisallowProjectCreation BIT,
  Contingency_OFF INT, Equipment_OFF INT, Materials_OFF INT, Fabrication_OFF INT, Linepipe_OFF INT, Installation_OFF INT, DesMan_OFF INT, Opex_OFF INT, Certification_OFF INT, Freight_OFF INT,
  Contingency_ON INT, Equipment_ON INT, Materials_ON INT, Fabrication_ON INT, Linepipe_ON INT, Construction_ON INT, DesMan_ON INT, Certification_ON INT, Opex_ON INT,
  OnshoreTerrain INT, TechnicalDataRegion_OFF INT, TechnicalDataRegion_ON INT);
INSERT INTO DefaultCostDatabasesOffshore VALUES
(1, 1, 'Norway', 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 10008, 10008, 10008, 10008, 10008, 10008, 10008, 10008, 10008, 1, 1, 10008),
(2, 17, 'United States', 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 10008, 10008, 10008, 10008, 10008, 10008, 10008, 10008, 10008, 1, 1, 10008);
CREATE TABLE DefaultCostDatabasesOnshore (CountryID INT, RegionID INT, CountryName TEXT, DisallowProjectCreation BIT,
  Contingency_OFF INT, Equipment_OFF INT, Materials_OFF INT, Fabrication_OFF INT, Linepipe_OFF INT, Installation_OFF INT, DesMan_OFF INT, Opex_OFF INT, Certification_OFF INT, Freight_OFF INT,
  Contingency_ON INT, Equipment_ON INT, Materials_ON INT, Fabrication_ON INT, Linepipe_ON INT, Construction_ON INT, DesMan_ON INT, Certification_ON INT, Opex_ON INT,
  OnshoreTerrain INT, TechnicalDataRegion_OFF INT, TechnicalDataRegion_ON INT);
INSERT INTO DefaultCostDatabasesOnshore VALUES
(1, 1, 'Norway', 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 10008, 10008, 10008, 10008, 10008, 10008, 10008, 10008, 10008, 1, 1, 10008),
(2, 17, 'United States', 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 10008, 10008, 10008, 10008, 10008, 10008, 10008, 10008, 10008, 1, 1, 10008);
CREATE TABLE OnshoreTerrain (TerrainId INT, TerrainDescription TEXT);
INSERT INTO OnshoreTerrain VALUES (1, 'Grassland'), (2, 'Desert');
CREATE TABLE Basin (BasinID INT, CountryID INT, BasinName TEXT, DisallowProjectCreation BIT);
INSERT INTO Basin VALUES (1, 1, 'North Sea', 0), (2, 2, 'Gulf of Mexico', 0);
CREATE TABLE BasinOnshore (BasinID INT, CountryID INT, BasinName TEXT, DisallowProjectCreation BIT);
INSERT INTO BasinOnshore VALUES (1, 2, 'Permian', 0), (2, 1, 'Onshore Norway', 0);
CREATE TABLE BasinDefaults (DataID INT, BasinID INT, MainProductID INT, OilReserves DOUBLE, GasReserves DOUBLE, GOR DOUBLE, LGR DOUBLE,
  ReservoirDepth_Top DOUBLE, [Net Thickness] DOUBLE, ReservoirPressure DOUBLE, ReservoirLength DOUBLE, ReservoirWidth DOUBLE,
  OilWellProductivityLow DOUBLE, OilPeakWellFlowLow DOUBLE, GasWellProductivityLow DOUBLE, GasPeakWellFlowLow DOUBLE,
  OilWellProductivityMedium DOUBLE, OilPeakWellFlowMedium DOUBLE, GasWellProductivityMedium DOUBLE, GasPeakWellFlowMedium DOUBLE,
  OilWellProductivityHigh DOUBLE, OilPeakWellFlowHigh DOUBLE, GasWellProductivityHigh DOUBLE, GasPeakWellFlowHigh DOUBLE,
  OilDensity DOUBLE, CO2Content DOUBLE, H2SContent DOUBLE, WaterDepth DOUBLE, AmbientTempMin DOUBLE, AmbientTempMax DOUBLE, EnergyEmissions DOUBLE);
INSERT INTO BasinDefaults VALUES
(NULL, 1, 1, 16, 15, 150, 50, 2500, 50, 300, 5, 2, 400, 400, 500, 500, 800, 800, 1000, 1000, 1600, 1600, 2000, 2000, 850, 2, 10, 100, 0, 20, 0.5),
(NULL, 2, 1, 16, 15, 150, 50, 2500, 50, 300, 5, 2, 400, 400, 500, 500, 800, 800, 1000, 1000, 1600, 1600, 2000, 2000, 850, 2, 10, 100, 0, 20, 0.5);
CREATE TABLE BasinDefaultsOnshore (DataID INT, BasinID INT, MainProductID INT, OilReserves DOUBLE, GasReserves DOUBLE, GOR DOUBLE, LGR DOUBLE,
  ReservoirDepth_Top DOUBLE, [Net Thickness] DOUBLE, ReservoirPressure DOUBLE, ReservoirLength DOUBLE, ReservoirWidth DOUBLE,
  OilWellProductivityLow DOUBLE, OilPeakWellFlowLow DOUBLE, GasWellProductivityLow DOUBLE, GasPeakWellFlowLow DOUBLE,
  OilWellProductivityMedium DOUBLE, OilPeakWellFlowMedium DOUBLE, GasWellProductivityMedium DOUBLE, GasPeakWellFlowMedium DOUBLE,
  OilWellProductivityHigh DOUBLE, OilPeakWellFlowHigh DOUBLE, GasWellProductivityHigh DOUBLE, GasPeakWellFlowHigh DOUBLE,
  OilDensity DOUBLE, CO2Content DOUBLE, H2SContent DOUBLE, WaterDepth DOUBLE, AmbientTempMin DOUBLE, AmbientTempMax DOUBLE, EnergyEmissions DOUBLE);
INSERT INTO BasinDefaultsOnshore VALUES
(NULL, 1, 2, 16, 15, 150, 50, 2500, 50, 300, 5, 2, 400, 400, 500, 500, 800, 800, 1000, 1000, 1600, 1600, 2000, 2000, 850, 2, 10, 0, 0, 20, 0.5),
(NULL, 2, 2, 16, 15, 150, 50, 2500, 50, 300, 5, 2, 400, 400, 500, 500, 800, 800, 1000, 1000, 1600, 1600, 2000, 2000, 850, 2, 10, 0, 0, 20, 0.5);
CREATE TABLE BasinDefaultUnit (BasinDefaultUnitID INT, ItemName TEXT, ColumnName TEXT, UnitTypeID INT, UnitID INT);
-- DBReader.GetDefaultBasinData takes the unit of item n from row n - 3: one row for each id 3-43, in order.
INSERT INTO BasinDefaultUnit VALUES
(3, 'OilReserves', 'OilReserves', 67000, 16050), (4, 'GasReserves', 'GasReserves', 66000, 45030), (5, 'GOR', 'GOR', 60000, 39000), (6, 'LGR', 'LGR', 64000, 43020),
(7, 'ResDepthTop', 'ReservoirDepth_Top', 2000, 1000), (8, 'NetThick', 'Net Thickness', 2000, 1000), (9, 'ResPressure', 'ReservoirPressure', 18000, 9060),
(10, 'ResLength', 'ReservoirLength', 1000, 1010), (11, 'ResWidth', 'ReservoirWidth', 1000, 1010), (12, 'OilWellProdMed', 'OilWellProductivityMedium', 57000, 36002),
(13, 'OilPeakWellFlowMed', 'OilPeakWellFlowMedium', 58000, 37010), (14, 'GasWellProdMed', 'GasWellProductivityMedium', 61000, 40020),
(15, 'GasPeakWellFlowMed', 'GasPeakWellFlowMedium', 62000, 41010), (16, 'OilDensity', 'OilDensity', 39000, 21000), (17, 'CO2Content', 'CO2Content', 68000, 46000),
(18, 'H2SContent', 'H2SContent', 69000, 46010), (19, 'WaterDepth', 'WaterDepth', 2000, 1000),
(20, NULL, NULL, 0, 0), (21, NULL, NULL, 0, 0), (22, NULL, NULL, 0, 0), (23, NULL, NULL, 0, 0), (24, NULL, NULL, 0, 0), (25, NULL, NULL, 0, 0), (26, NULL, NULL, 0, 0),
(27, NULL, NULL, 0, 0), (28, NULL, NULL, 0, 0), (29, NULL, NULL, 0, 0), (30, NULL, NULL, 0, 0), (31, NULL, NULL, 0, 0), (32, NULL, NULL, 0, 0),
(33, 'OilWellProdLow', 'OilWellProductivityLow', 57000, 36002), (34, 'OilPeakWellFlowLow', 'OilPeakWellFlowLow', 58000, 37010),
(35, 'GasWellProdLow', 'GasWellProductivityLow', 61000, 40020), (36, 'GasPeakWellFlowLow', 'GasPeakWellFlowLow', 62000, 41010),
(37, 'OilWellProdHigh', 'OilWellProductivityHigh', 57000, 36002), (38, 'OilPeakWellFlowHigh', 'OilPeakWellFlowHigh', 58000, 37010),
(39, 'GasWellProdHigh', 'GasWellProductivityHigh', 61000, 40020), (40, 'GasPeakWellFlowHigh', 'GasPeakWellFlowHigh', 62000, 41010),
(41, 'MinMonthlyAmbientTemperature', 'AmbientTempMin', 17000, 8010), (42, 'MaxMonthlyAmbientTemperature', 'AmbientTempMax', 17000, 8010),
(43, 'ElectricalGenerationEmissions', 'EnergyEmissions', 113000, 80010);
CREATE TABLE OilConceptSelection (ConceptNumber INT, NumberOfWellsLower INT, NumberOfWellsUpper INT, WaterDepthLower DOUBLE, WaterDepthUpper DOUBLE, DistanceToInfrastructureLower DOUBLE, DistanceToInfrastructureUpper DOUBLE);
INSERT INTO OilConceptSelection VALUES (1, 0, 1000, 0, 5000, 0, 10000);
CREATE TABLE GasConceptSelection (ConceptNumber INT, NumberOfWellsLower INT, NumberOfWellsUpper INT, WaterDepthLower DOUBLE, WaterDepthUpper DOUBLE, DistanceToInfrastructureLower DOUBLE, DistanceToInfrastructureUpper DOUBLE);
INSERT INTO GasConceptSelection VALUES (1, 0, 1000, 0, 5000, 0, 10000);
-- Offshore concepts (OffshoreSelector): a jacket is built only under a topsides (OtherTopsides or
-- WellheadPlatforms); concept 1's production topsides (PQ) stands on its jacket, its subsea wells tied back to it.
CREATE TABLE OilConcept (ConceptNumber INT, ConceptName TEXT, ConceptDescription TEXT, Drilling INT, GBS INT, GBSType TEXT, Jacket INT, ExportMethod INT, DisposalMethod INT,
  OtherTopsides INT, OtherTopsidesType TEXT, SemiSub INT, SparBuoy INT, Subsea INT, Tanker INT, CylindricalHull INT, TLP INT, WellheadPlatforms INT, WellheadPlatformType TEXT);
INSERT INTO OilConcept VALUES (1, 'Jacket', 'Fixed steel jacket with subsea wells', 1, 0, '', 1, 1, 0, 1, 'PQ', 0, 0, 1, 0, 0, 0, 0, '');
CREATE TABLE GasConcept (ConceptNumber INT, ConceptName TEXT, ConceptDescription TEXT, Drilling INT, GBS INT, GBSType TEXT, Jacket INT, ExportMethod INT, DisposalMethod INT,
  OtherTopsides INT, OtherTopsidesType TEXT, SemiSub INT, SparBuoy INT, Subsea INT, Tanker INT, CylindricalHull INT, TLP INT, WellheadPlatforms INT, WellheadPlatformType TEXT);
INSERT INTO GasConcept VALUES (1, 'Jacket', 'Fixed steel jacket with subsea wells', 1, 0, '', 1, 1, 0, 1, 'PQ', 0, 0, 1, 0, 0, 0, 0, '');
-- Offshore export and disposal methods (OffshoreDetails.GetExportMethods): one row per member of
-- OffshoreOilExportMethod, OffshoreGasExportMethod, OffshoreGasDisposal and OffshoreCondensateDisposal;
-- a null Distance takes the distance to the delivery point.
CREATE TABLE OilExportMethod (ID INT, ExportMethod TEXT, Distance DOUBLE);
INSERT INTO OilExportMethod VALUES (1, 'Export to shore', NULL), (2, 'Export to SPM', NULL), (3, 'Inject into producer well', NULL),
(4, 'Inject into dummy pipeline', NULL), (5, 'No export', NULL), (6, 'Export in portable containers', NULL);
CREATE TABLE GasExportMethod (ID INT, ExportMethod TEXT, Distance DOUBLE);
INSERT INTO GasExportMethod VALUES (1, 'Gas to dynamic platform', NULL), (2, 'Gas to focus WI well', NULL), (3, 'Flared / vented', NULL), (4, 'Gas producers', NULL);
CREATE TABLE GasDisposalMethod (ID INT, ExportMethod TEXT, Distance DOUBLE);
INSERT INTO GasDisposalMethod VALUES (1, 'Reinjected offshore', NULL), (2, 'Vented', NULL), (3, 'Exported and sold or flared', NULL), (4, 'Fuel gas', NULL),
(5, 'Inject into WIC well', NULL), (6, 'Gas to delivery point', NULL), (7, 'Nil disposal', NULL), (8, 'Reinject using fixed facilities', NULL);
CREATE TABLE CondensateDisposalMethod (ID INT, ExportMethod TEXT, Distance DOUBLE);
INSERT INTO CondensateDisposalMethod VALUES (1, 'Shuttle tanker (small)', NULL), (2, 'Cylindrical hull', NULL), (3, 'Transfer via pipe to tieback point', NULL),
(4, 'Shuttle tanker (large)', NULL), (5, 'Dynamic', NULL), (6, 'Store in tanks', NULL), (7, 'Inject into WIC well', NULL), (8, 'Crude oil mix', NULL),
(9, 'Inject into producer well', NULL), (10, 'No export', NULL);
-- Onshore methods and concepts (OnshoreDetails, OnshoreSelector, frmConceptOnshore): one row per
-- method id the code names (OnshoreSelector's enums, SourceOnshore.OnshoreSourceWaterInjectionSources)
-- and one per OnshoreSelector.OnshoreConcept; concepts 1002-1004 build a production facility and
-- export, the NPF ones (1005-1007) feed an existing one.
CREATE TABLE OilExportMethodOnshore (ID INT, ExportMethod TEXT);
INSERT INTO OilExportMethodOnshore VALUES (0, 'No export required'), (1000, 'Inland terminal'), (2000, 'Coastal terminal'), (5000, 'Pipeline tie-in');
CREATE TABLE GasExportMethodOnshore (ID INT, ExportMethod TEXT);
INSERT INTO GasExportMethodOnshore VALUES (0, 'No export required'), (100, 'Reinjection'), (200, 'Export, injecting what the firm demand can''t take');
CREATE TABLE WaterImport (ID INT, ExportMethod TEXT);
INSERT INTO WaterImport VALUES (0, 'None'), (70, 'River'), (700, 'Aquifer'), (7000, 'Sea'), (70000, 'Third party facility');
CREATE TABLE WaterExport (ID INT, ExportMethod TEXT);
INSERT INTO WaterExport VALUES (0, 'None');
CREATE TABLE OilConceptOnshore (ConceptNumber INT, ConceptName TEXT, ConceptDescription TEXT, OilExportMethod INT, LPGExportMethod INT, NGLExportMethod INT, GasolineExportMethod INT, GasExportMethod INT);
INSERT INTO OilConceptOnshore VALUES
(1002, 'ML_4b', 'Production facility, one wellpad group', 1000, 0, 0, 0, 200),
(1003, 'ML_4c', 'Production facility, several wellpad groups', 1000, 0, 0, 0, 200),
(1004, 'ML_6b', 'Production facility, several wellpad groups and manifolding stations', 1000, 0, 0, 0, 200),
(1005, 'ML_NPF_4b', 'Existing production facility, one wellpad group', 0, 0, 0, 0, 0),
(1006, 'ML_NPF_4c', 'Existing production facility, several wellpad groups', 0, 0, 0, 0, 0),
(1007, 'ML_NPF_6b', 'Existing production facility, several wellpad groups and manifolding stations', 0, 0, 0, 0, 0);
CREATE TABLE GasConceptOnshore (ConceptNumber INT, ConceptName TEXT, ConceptDescription TEXT, OilExportMethod INT, LPGExportMethod INT, NGLExportMethod INT, GasolineExportMethod INT, GasExportMethod INT);
INSERT INTO GasConceptOnshore VALUES
(1002, 'ML_4b', 'Production facility, one wellpad group', 1000, 0, 0, 0, 200),
(1003, 'ML_4c', 'Production facility, several wellpad groups', 1000, 0, 0, 0, 200),
(1004, 'ML_6b', 'Production facility, several wellpad groups and manifolding stations', 1000, 0, 0, 0, 200),
(1005, 'ML_NPF_4b', 'Existing production facility, one wellpad group', 0, 0, 0, 0, 0),
(1006, 'ML_NPF_4c', 'Existing production facility, several wellpad groups', 0, 0, 0, 0, 0),
(1007, 'ML_NPF_6b', 'Existing production facility, several wellpad groups and manifolding stations', 0, 0, 0, 0, 0);
