-- QCommon.mdb of the database editor, as plain SQL text (the OleDb stand-in builds the database from it
-- on first open). The editor reads the centre names from it; the cost centre ids and names follow the
-- enums CostCentresOffshore and CostCentresOnshore of part 040. No component centre list came with the
-- project: the Components table is empty, and the editor then shows those names blank.
CREATE TABLE Components (ComponentID INT PRIMARY KEY, ComponentName TEXT);
CREATE TABLE CostCentresOffshore (CostCentreID INT PRIMARY KEY, CostCentreName TEXT);
INSERT INTO CostCentresOffshore VALUES (0, 'None');
INSERT INTO CostCentresOffshore VALUES (1, 'Contingency');
INSERT INTO CostCentresOffshore VALUES (2, 'Certification');
INSERT INTO CostCentresOffshore VALUES (3, 'Equipment');
INSERT INTO CostCentresOffshore VALUES (4, 'Line Pipe');
INSERT INTO CostCentresOffshore VALUES (5, 'Des Man');
INSERT INTO CostCentresOffshore VALUES (6, 'Materials');
INSERT INTO CostCentresOffshore VALUES (7, 'Opex');
INSERT INTO CostCentresOffshore VALUES (8, 'Fabrication');
INSERT INTO CostCentresOffshore VALUES (9, 'Installation');
INSERT INTO CostCentresOffshore VALUES (10, 'Freight');
CREATE TABLE CostCentresOnshore (CostCentreID INT PRIMARY KEY, CostCentreName TEXT);
INSERT INTO CostCentresOnshore VALUES (200, 'None');
INSERT INTO CostCentresOnshore VALUES (201, 'Contingency');
INSERT INTO CostCentresOnshore VALUES (202, 'Equipment');
INSERT INTO CostCentresOnshore VALUES (203, 'Line Pipe');
INSERT INTO CostCentresOnshore VALUES (204, 'Management');
INSERT INTO CostCentresOnshore VALUES (205, 'Materials');
INSERT INTO CostCentresOnshore VALUES (206, 'Opex');
INSERT INTO CostCentresOnshore VALUES (207, 'Fabrication');
INSERT INTO CostCentresOnshore VALUES (208, 'Construction');
INSERT INTO CostCentresOnshore VALUES (209, 'Scheduling');
INSERT INTO CostCentresOnshore VALUES (210, 'Certification');
