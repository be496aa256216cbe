-- User database (texts, gases and liquids of the user), created from this text when the file
-- is missing: the text categories, and no texts, gases or liquids yet. Same layout as the
-- matching tables of application.sql, for SQLite behind the Jet.Sqlite provider (Yes/No as
-- YESNO holding -1/0, integers as INT).
CREATE TABLE TEXTCONTENT (TEXTID INT NOT NULL, LANGID INT NOT NULL, [TEXT] TEXT COLLATE NOCASE, CATEGORY INT, PRIMARY KEY (TEXTID, LANGID));
CREATE TABLE CATEGORY (CATEGORY INT PRIMARY KEY, DESIGNATION TEXT COLLATE NOCASE);
-- The text categories are the same as in the application database.
INSERT INTO CATEGORY (CATEGORY, DESIGNATION) VALUES
(1, 'Valve types'),
(2, 'Lifting devices'),
(3, 'Lift characteristics'),
(4, 'Product groups'),
(5, 'Bonnets'),
(6, 'Connection standards'),
(7, 'Option codes'),
(8, 'Gases'),
(9, 'Pipe components'),
(10, 'Parts'),
(11, 'Spare parts'),
(12, 'Liquids'),
(13, 'Connection types'),
(14, 'Materials');
CREATE TABLE MEDIUM (TEXTID INT PRIMARY KEY, FORMULA TEXT, MP DOUBLE, BP DOUBLE, IsRefrigerant YESNO);
CREATE TABLE HASGASDATA (TEXTID INT PRIMARY KEY, M DOUBLE, K DOUBLE, Z DOUBLE);
CREATE TABLE HASLIQUIDDATA (TEXTID INT PRIMARY KEY, RHO DOUBLE);
CREATE VIEW GetAllGases AS
	SELECT m.TEXTID, m.FORMULA, g.M, g.K, g.Z, tc.[TEXT], tc.LANGID, m.IsRefrigerant, tc.CATEGORY,
		(SELECT n.[TEXT] FROM TEXTCONTENT AS n WHERE n.TEXTID = m.TEXTID AND n.LANGID = 2057) AS NeutralName, NULL AS UserId
	FROM (MEDIUM AS m INNER JOIN HASGASDATA AS g ON g.TEXTID = m.TEXTID) INNER JOIN TEXTCONTENT AS tc ON tc.TEXTID = m.TEXTID;
CREATE VIEW GetAllLiquids AS
	SELECT m.TEXTID, m.FORMULA, l.RHO, tc.[TEXT], tc.LANGID, m.IsRefrigerant, tc.CATEGORY,
		(SELECT n.[TEXT] FROM TEXTCONTENT AS n WHERE n.TEXTID = m.TEXTID AND n.LANGID = 2057) AS NeutralName, NULL AS UserId
	FROM (MEDIUM AS m INNER JOIN HASLIQUIDDATA AS l ON l.TEXTID = m.TEXTID) INNER JOIN TEXTCONTENT AS tc ON tc.TEXTID = m.TEXTID;
