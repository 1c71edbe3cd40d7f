-- A few rows a table for every job of ClientXlabConsistency. Empties the tables first, so it can be
-- loaded again over the schema. JSMITH's xLab password, Welcome1, is stored through Crypto with the
-- PasswordPhrase2 of App.config.
TRUNCATE xlab.facilities; TRUNCATE xlab.usergroups; TRUNCATE xlab.menus; TRUNCATE xlab.locations; TRUNCATE xlab.users;
TRUNCATE xlab.uts; TRUNCATE xlab.physicians; TRUNCATE xlab.phy2loc; TRUNCATE xlab.samples; TRUNCATE xlab.teststatic;
TRUNCATE xlab.resultstatic; TRUNCATE xlab.xtsrs; TRUNCATE xlab.xrspr; TRUNCATE portal.clients;
TRUNCATE clarhp.`user`; TRUNCATE clarhp.`Physicians`; TRUNCATE clarhp.patient;

INSERT INTO xlab.facilities (fid, fcode, fname) VALUES (1, 'CLR', 'Clarity Health Partners'), (2, 'MAIN', 'Main Lab');
INSERT INTO xlab.usergroups (grp_id, grp_name) VALUES (1, 'Lab Staff'), (2, 'Physician');
INSERT INTO xlab.menus (m_id, m_item) VALUES (1, 'cMain'), (2, 'cOrderEntry');
INSERT INTO xlab.locations (loc_id, loc_code, loc_name) VALUES (1, 'CLR', 'Clarity Clinic'), (2, 'MAIN', 'Main Lab');
INSERT INTO xlab.users (UID, ucode, UFname, ULname, ULogin, UPassword, wplogin, ugroup, ustartup, facility, uDNU, permissions) VALUES
	(1, 'JSMITH', 'John', 'Smith', 'jsmith', 'ic9W5+bBakCV+29yzcQYnHD78UZ9QGDvSqbVmWL73eEmzNhhA6Ll09O2VB6HmJni', 'jsmith', 1, 1, 1, 0, 'orders.view'),
	(2, 'DRWHITE', 'Walter', 'White', 'drwhite', NULL, 'drwhite', 2, 2, 1, 0, NULL),
	(3, 'LABTECH', 'Lee', 'Tech', 'labtech', NULL, NULL, 1, 1, 2, 0, NULL);
INSERT INTO xlab.uts (uid, facility) VALUES (1, 1), (2, 1), (2, 2), (3, 2);
INSERT INTO xlab.physicians (doc_id, doc_code, doc_fname, doc_lname, doc_middlename, doc_upin, doc_fullname, doc_facility, active) VALUES
	(1, 'DRWHITE', 'Walter', 'White', 'H', 'U1001', 'Walter White', 1, 1),
	(2, 'DRBROWN', 'Emma', 'Brown', NULL, 'U1002', 'Emma Brown', 1, 0);
INSERT INTO xlab.phy2loc (doc_id, loc_id) VALUES (1, 2);
INSERT INTO xlab.samples (s_id, s_accno, s_byordered, s_bycollected, s_byreceived) VALUES (1, '103821', 1, NULL, 3), (2, '103822', 1, 1, 1);
INSERT INTO xlab.teststatic (ts_id, ts_code) VALUES (1, 'CBC'), (2, 'BMP'), (3, 'LIPID'), (4, 'UA');
INSERT INTO xlab.resultstatic (rs_id, rs_code) VALUES (1, 'WBC'), (2, 'RBC'), (3, 'NA'), (4, 'K'), (5, 'CHOL');
INSERT INTO xlab.xtsrs (x_ts, x_rs) VALUES (1, 1), (1, 2), (2, 3), (2, 4), (3, 5), (3, 1);
-- x_idx 2 repeats CBC/WBC, x_idx 5 has no x_rs, x_idx 6 is LIPID's own WBC row, LIPID/CHOL has no row and UA
-- has no result.
INSERT INTO xlab.xrspr (x_idx, x_tspid, x_rs, x_poid) VALUES (1, 1, 1, 1), (2, 1, 1, 2), (3, 1, 2, 1), (4, 2, 3, 1), (5, 2, NULL, 2), (6, 3, 1, 3);

INSERT INTO portal.clients (client_id, db_name) VALUES ('CLR', 'clarhp'), ('_Def', '_Def');

INSERT INTO clarhp.`user` (user_id, user_code, user_fname, user_lname, username, enabled, permissions) VALUES
	(1, 'JSMITH', 'John', 'Smith', 'jsmith', 1, 'orders.view,orders.create'),
	(2, 'MJONES', 'Mary', 'Jones', 'mjones', 1, 'orders.view'),
	(3, 'DRWHITE', 'Walter', 'White', 'drwhite', 1, 'results.view'),
	(4, 'TKLEIN', 'Tom', 'Klein', 'tklein', 0, NULL);
INSERT INTO clarhp.`Physicians` (physician_id, physician_code, physician_upin, physician_fname, physician_lname, physician_mname, enabled) VALUES
	(1, 'DRWHITE', 'U1001', 'Walter', 'White', 'H', 1),
	(2, 'DRBROWN', 'U1002', 'Emma', 'Brown', NULL, 0),
	(3, 'DRGREEN', 'U1003', 'Anna', 'Green', NULL, 1),
	(4, 'DRBLACK', 'U1004', 'Jack', 'Black', NULL, 0);
INSERT INTO clarhp.patient (patient_mrn, patient_lname, patient_fname, patient_initial, patient_dob, patient_sex) VALUES
	('M1001', 'Doe', 'Jane', 'A', '1980-02-14', 'F'), ('M1002', 'Doe', 'Jane', 'B', '1980-02-14', 'F'),
	('M1003', 'Roe', 'Rick', NULL, '1975-07-01', 'M'), ('M1004', 'Roe', 'Rick', NULL, '1975-07-02', 'M'),
	('M1005', 'Poe', 'Ann', NULL, '1990-11-30', 'F'), ('M1006', 'Doe', 'John', NULL, '1970-01-05', 'M');
