-- Databases xlab (the lab), portal (the portal's clients) and clarhp (one client's database), and
-- the user xlab that ClientXlabConsistency connects as. Drops and recreates all three.
DROP DATABASE IF EXISTS xlab;
DROP DATABASE IF EXISTS portal;
DROP DATABASE IF EXISTS clarhp;
CREATE DATABASE xlab;
CREATE DATABASE portal;
CREATE DATABASE clarhp;

CREATE TABLE xlab.facilities (fid INT AUTO_INCREMENT PRIMARY KEY, fcode VARCHAR(20) NOT NULL, fname VARCHAR(100));
CREATE TABLE xlab.usergroups (grp_id INT AUTO_INCREMENT PRIMARY KEY, grp_name VARCHAR(50) NOT NULL);
CREATE TABLE xlab.menus (m_id INT AUTO_INCREMENT PRIMARY KEY, m_item VARCHAR(50) NOT NULL);
CREATE TABLE xlab.locations (loc_id INT AUTO_INCREMENT PRIMARY KEY, loc_code VARCHAR(20) NOT NULL, loc_name VARCHAR(100),
	loc_active TINYINT(1) NOT NULL DEFAULT 1);
CREATE TABLE xlab.users (UID INT AUTO_INCREMENT PRIMARY KEY, ucode VARCHAR(20) NOT NULL, UFname VARCHAR(50), ULname VARCHAR(50),
	ULogin VARCHAR(50), UPassword VARCHAR(255), wplogin VARCHAR(50), ugroup INT, ustartup INT, facility INT,
	uDNU TINYINT(1) NOT NULL DEFAULT 0, permissions TEXT);
CREATE TABLE xlab.uts (uid INT NOT NULL, facility INT NOT NULL, PRIMARY KEY (uid, facility));
CREATE TABLE xlab.physicians (doc_id INT AUTO_INCREMENT PRIMARY KEY, doc_code VARCHAR(20) NOT NULL, doc_fname VARCHAR(50),
	doc_lname VARCHAR(50), doc_middlename VARCHAR(50), doc_upin VARCHAR(20), doc_fullname VARCHAR(100), doc_facility INT,
	active TINYINT(1) NOT NULL DEFAULT 1);
CREATE TABLE xlab.phy2loc (doc_id INT NOT NULL, loc_id INT NOT NULL, PRIMARY KEY (doc_id, loc_id));
CREATE TABLE xlab.samples (s_id INT AUTO_INCREMENT PRIMARY KEY, s_accno VARCHAR(20) NOT NULL, s_byordered INT, s_bycollected INT,
	s_byreceived INT);
CREATE TABLE xlab.teststatic (ts_id INT AUTO_INCREMENT PRIMARY KEY, ts_code VARCHAR(20) NOT NULL);
CREATE TABLE xlab.resultstatic (rs_id INT AUTO_INCREMENT PRIMARY KEY, rs_code VARCHAR(20) NOT NULL);
CREATE TABLE xlab.xtsrs (x_idx INT AUTO_INCREMENT PRIMARY KEY, x_ts INT NOT NULL, x_rs INT NOT NULL);
CREATE TABLE xlab.xrspr (x_idx INT AUTO_INCREMENT PRIMARY KEY, x_tspid INT NOT NULL, x_rs INT, x_poid INT NOT NULL DEFAULT 1);

CREATE TABLE portal.clients (id INT AUTO_INCREMENT PRIMARY KEY, client_id VARCHAR(20) NOT NULL, db_name VARCHAR(64) NOT NULL);

CREATE TABLE clarhp.`user` (user_id INT AUTO_INCREMENT PRIMARY KEY, user_code VARCHAR(20) NOT NULL, user_fname VARCHAR(50),
	user_lname VARCHAR(50), username VARCHAR(50), password VARCHAR(255), enabled TINYINT(1) NOT NULL DEFAULT 1, permissions TEXT);
CREATE TABLE clarhp.`Physicians` (physician_id INT AUTO_INCREMENT PRIMARY KEY, physician_code VARCHAR(20) NOT NULL,
	physician_upin VARCHAR(20), physician_fname VARCHAR(50), physician_lname VARCHAR(50), physician_mname VARCHAR(50),
	enabled TINYINT(1) NOT NULL DEFAULT 1);
CREATE TABLE clarhp.patient (patient_id INT AUTO_INCREMENT PRIMARY KEY, patient_mrn VARCHAR(20), patient_lname VARCHAR(50),
	patient_fname VARCHAR(50), patient_initial VARCHAR(5), patient_dob DATE, patient_sex CHAR(1));

CREATE USER IF NOT EXISTS 'xlab'@'localhost' IDENTIFIED BY 'xlab-pass';
GRANT ALL ON xlab.* TO 'xlab'@'localhost';
GRANT ALL ON portal.* TO 'xlab'@'localhost';
GRANT ALL ON clarhp.* TO 'xlab'@'localhost';
