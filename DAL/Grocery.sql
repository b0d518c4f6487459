-- Schema of the Grocery database: tables, keys and the procedures that the DAL calls.
-- Load it into an empty database named Grocery. Every statement stays within what SQLite
-- also reads, so the SQL Server stand-in in stubs/SqlServer runs this same file.
CREATE TABLE Customers (
    cid bigint NOT NULL PRIMARY KEY,
    fname nchar(50),
    lname nchar(50),
    tel nchar(20),
    address nchar(100),
    bedehkar decimal(18,2) NOT NULL DEFAULT 0,
    talabkar decimal(18,2) NOT NULL DEFAULT 0
);
CREATE TABLE Kalagroup (
    groupname nchar(50) NOT NULL PRIMARY KEY
);
CREATE TABLE Kala (
    kalaid bigint NOT NULL PRIMARY KEY,
    kalaname nchar(50) NOT NULL,
    price decimal(18,2) NOT NULL,
    groupname nchar(50),
    vahed nchar(20),
    CONSTRAINT FK_Kala_Kalagroup FOREIGN KEY (groupname) REFERENCES Kalagroup (groupname)
);
CREATE TABLE Anbar (
    acode decimal(18,0) NOT NULL PRIMARY KEY,
    kalaid bigint NOT NULL,
    kharid decimal(18,2) NOT NULL,
    mojodi int NOT NULL,
    CONSTRAINT FK_Anbar_Kala FOREIGN KEY (kalaid) REFERENCES Kala (kalaid)
);
CREATE TABLE Sandogh (
    sname nchar(30) NOT NULL PRIMARY KEY,
    mojodi decimal(18,2) NOT NULL
);
CREATE TABLE Chek (
    serial nchar(30) NOT NULL PRIMARY KEY,
    bank nchar(50),
    shobe nchar(50),
    date nchar(10),
    mablagh decimal(18,2) NOT NULL,
    d tinyint NOT NULL,
    p tinyint NOT NULL
);
CREATE TABLE SarfaslFrosh (
    sanadid decimal(18,0) NOT NULL PRIMARY KEY,
    fakid decimal(18,0),
    date nchar(10),
    cid bigint,
    CONSTRAINT FK_Sarfasl_Customers FOREIGN KEY (cid) REFERENCES Customers (cid)
);
CREATE TABLE Frosh (
    sanadid decimal(18,0) NOT NULL,
    kalaid bigint NOT NULL,
    number int NOT NULL,
    price decimal(18,2) NOT NULL,
    CONSTRAINT FK_Frosh_SarfaslFrosh FOREIGN KEY (sanadid) REFERENCES SarfaslFrosh (sanadid) ON DELETE CASCADE,
    CONSTRAINT FK_Frosh_Kala FOREIGN KEY (kalaid) REFERENCES Kala (kalaid)
);
CREATE TABLE SarfaslKharid (
    sanadid decimal(18,0) NOT NULL PRIMARY KEY,
    fakid decimal(18,0),
    date nchar(10)
);
CREATE TABLE Kharid (
    sanadid decimal(18,0) NOT NULL,
    kalaid bigint NOT NULL,
    number int NOT NULL,
    kharid decimal(18,2) NOT NULL,
    CONSTRAINT FK_Kharid_SarfaslKharid FOREIGN KEY (sanadid) REFERENCES SarfaslKharid (sanadid) ON DELETE CASCADE,
    CONSTRAINT FK_Kharid_Kala FOREIGN KEY (kalaid) REFERENCES Kala (kalaid)
);
CREATE TABLE SarfaslBazgashtFrosh (
    sanadid decimal(18,0) NOT NULL PRIMARY KEY,
    fakid decimal(18,0),
    date nchar(10),
    cid bigint,
    CONSTRAINT FK_SarfaslBazgashtFrosh_Customers FOREIGN KEY (cid) REFERENCES Customers (cid)
);
CREATE TABLE BazgashtFrosh (
    sanadid decimal(18,0) NOT NULL,
    kalaid bigint NOT NULL,
    number int NOT NULL,
    kharid decimal(18,2) NOT NULL,
    CONSTRAINT FK_BazgashtFrosh_SarfaslBazgashtFrosh FOREIGN KEY (sanadid) REFERENCES SarfaslBazgashtFrosh (sanadid) ON DELETE CASCADE,
    CONSTRAINT FK_BazgashtFrosh_Kala FOREIGN KEY (kalaid) REFERENCES Kala (kalaid)
);
CREATE TABLE SarfaslBazgashtKharid (
    sanadid decimal(18,0) NOT NULL PRIMARY KEY,
    fakid decimal(18,0),
    date nchar(10)
);
CREATE TABLE BazgashtKharid (
    sanadid decimal(18,0) NOT NULL,
    kalaid bigint NOT NULL,
    number int NOT NULL,
    kharid decimal(18,2) NOT NULL,
    CONSTRAINT FK_BazgashtKharid_SarfaslBazgashtKharid FOREIGN KEY (sanadid) REFERENCES SarfaslBazgashtKharid (sanadid) ON DELETE CASCADE,
    CONSTRAINT FK_BazgashtKharid_Kala FOREIGN KEY (kalaid) REFERENCES Kala (kalaid)
);
CREATE TABLE UnkhownFaktor (
    sanadid decimal(18,0) NOT NULL,
    faktor int NOT NULL,
    name nchar(50)
);
GO
CREATE PROCEDURE InsertUpdateAnbar @kalaid nchar(20), @kharid decimal(18,2), @number int
AS
UPDATE Anbar SET mojodi = mojodi + @number WHERE kalaid = @kalaid AND kharid = @kharid;
INSERT INTO Anbar (acode, kalaid, kharid, mojodi)
    SELECT (SELECT COALESCE(MAX(acode), 0) + 1 FROM Anbar), @kalaid, @kharid, @number
    WHERE NOT EXISTS (SELECT 1 FROM Anbar WHERE kalaid = @kalaid AND kharid = @kharid);
GO
CREATE PROCEDURE GetAllMojodiKala
AS
SELECT Anbar.acode, Anbar.kalaid, Kala.kalaname, Anbar.kharid, Anbar.mojodi
    FROM Anbar INNER JOIN Kala ON Anbar.kalaid = Kala.kalaid ORDER BY Anbar.acode;
GO
CREATE PROCEDURE GetMojodiKala @kalaid nchar(20)
AS
SELECT COALESCE(SUM(mojodi), 0) FROM Anbar WHERE kalaid = @kalaid;
GO
CREATE PROCEDURE GetMojodiKala2 @kalaid nchar(20), @kharid decimal(18,2)
AS
SELECT COALESCE(SUM(mojodi), 0) FROM Anbar WHERE kalaid = @kalaid AND kharid = @kharid;
GO
CREATE PROCEDURE InsertSandogh @sname nchar(30), @mojodi decimal(18,2)
AS
INSERT INTO Sandogh (sname, mojodi) VALUES (@sname, @mojodi);
GO
CREATE PROCEDURE UpdateSandogh @sname nchar(30), @mojodi decimal(18,2)
AS
UPDATE Sandogh SET mojodi = @mojodi WHERE sname = @sname;
GO
CREATE PROCEDURE InsertCustomer @cid bigint, @fname nchar(50), @lname nchar(50), @tel nchar(20),
    @address nchar(100), @bedehkar decimal(18,2), @talabkar decimal(18,2)
AS
INSERT INTO Customers (cid, fname, lname, tel, address, bedehkar, talabkar)
    VALUES (@cid, @fname, @lname, @tel, @address, @bedehkar, @talabkar);
GO
CREATE PROCEDURE UpdateCustomer @cid bigint, @fname nchar(50), @lname nchar(50), @tel nchar(20),
    @address nchar(100), @bedehkar decimal(18,2), @talabkar decimal(18,2)
AS
UPDATE Customers SET fname = @fname, lname = @lname, tel = @tel, address = @address,
    bedehkar = @bedehkar, talabkar = @talabkar WHERE cid = @cid;
GO
CREATE PROCEDURE InsertKala @kalaid nchar(20), @kalaname nchar(50), @price decimal(18,2),
    @groupname nchar(50), @vahed nchar(20)
AS
INSERT INTO Kalagroup (groupname) SELECT @groupname
    WHERE NOT EXISTS (SELECT 1 FROM Kalagroup WHERE groupname = @groupname);
INSERT INTO Kala (kalaid, kalaname, price, groupname, vahed)
    VALUES (@kalaid, @kalaname, @price, @groupname, @vahed);
GO
CREATE PROCEDURE UpdateKala @kalaid bigint, @kalaname nchar(50), @price decimal(18,2),
    @groupname nchar(50), @vahed nchar(20)
AS
INSERT INTO Kalagroup (groupname) SELECT @groupname
    WHERE NOT EXISTS (SELECT 1 FROM Kalagroup WHERE groupname = @groupname);
UPDATE Kala SET kalaname = @kalaname, price = @price, groupname = @groupname, vahed = @vahed
    WHERE kalaid = @kalaid;
GO
CREATE PROCEDURE InsertChek @serial nchar(30), @bank nchar(50), @shobe nchar(50), @date nchar(10),
    @mablagh decimal(18,2), @d tinyint, @p tinyint
AS
INSERT INTO Chek (serial, bank, shobe, date, mablagh, d, p)
    VALUES (@serial, @bank, @shobe, @date, @mablagh, @d, @p);
GO
CREATE PROCEDURE UpdateChek @serial nchar(30), @bank nchar(50), @shobe nchar(50), @date nchar(10),
    @mablagh decimal(18,2), @d tinyint, @p tinyint
AS
UPDATE Chek SET bank = @bank, shobe = @shobe, date = @date, mablagh = @mablagh, d = @d, p = @p
    WHERE serial = @serial;
GO
CREATE PROCEDURE InsertFrosh @sanadid decimal(18,0), @fakid decimal(18,0), @kalaid nchar(20),
    @number int, @price decimal(18,2), @date nchar(10), @cid nchar(20) = NULL
AS
INSERT INTO SarfaslFrosh (sanadid, fakid, date, cid) SELECT @sanadid, @fakid, @date, @cid
    WHERE NOT EXISTS (SELECT 1 FROM SarfaslFrosh WHERE sanadid = @sanadid);
INSERT INTO Frosh (sanadid, kalaid, number, price) VALUES (@sanadid, @kalaid, @number, @price);
GO
CREATE PROCEDURE InsertKharid @sanadid decimal(18,0), @fakid decimal(18,0), @kalaid nchar(20),
    @number int, @kharid decimal(18,2), @date nchar(10)
AS
INSERT INTO SarfaslKharid (sanadid, fakid, date) SELECT @sanadid, @fakid, @date
    WHERE NOT EXISTS (SELECT 1 FROM SarfaslKharid WHERE sanadid = @sanadid);
INSERT INTO Kharid (sanadid, kalaid, number, kharid) VALUES (@sanadid, @kalaid, @number, @kharid);
GO
CREATE PROCEDURE InsertBazgashtFrosh @sanadid decimal(18,0), @fakid decimal(18,0), @kalaid nchar(20),
    @number int, @kharid decimal(18,2), @date nchar(10), @cid bigint = NULL
AS
INSERT INTO SarfaslBazgashtFrosh (sanadid, fakid, date, cid) SELECT @sanadid, @fakid, @date, @cid
    WHERE NOT EXISTS (SELECT 1 FROM SarfaslBazgashtFrosh WHERE sanadid = @sanadid);
INSERT INTO BazgashtFrosh (sanadid, kalaid, number, kharid) VALUES (@sanadid, @kalaid, @number, @kharid);
GO
CREATE PROCEDURE InsertBazgashtKharid @sanadid decimal(18,0), @fakid decimal(18,0), @kalaid nchar(20),
    @number int, @kharid decimal(18,2), @date nchar(10)
AS
INSERT INTO SarfaslBazgashtKharid (sanadid, fakid, date) SELECT @sanadid, @fakid, @date
    WHERE NOT EXISTS (SELECT 1 FROM SarfaslBazgashtKharid WHERE sanadid = @sanadid);
INSERT INTO BazgashtKharid (sanadid, kalaid, number, kharid) VALUES (@sanadid, @kalaid, @number, @kharid);
GO
CREATE PROCEDURE GetNewFroshSanadId
AS
SELECT COALESCE(MAX(sanadid), 0) + 1 FROM SarfaslFrosh;
GO
CREATE PROCEDURE GetNewKharidSanadId
AS
SELECT COALESCE(MAX(sanadid), 0) + 1 FROM SarfaslKharid;
GO
CREATE PROCEDURE GetNewBazgashtFroshSanadId
AS
SELECT COALESCE(MAX(sanadid), 0) + 1 FROM SarfaslBazgashtFrosh;
GO
CREATE PROCEDURE GetNewBazgashtKharidSanadId
AS
SELECT COALESCE(MAX(sanadid), 0) + 1 FROM SarfaslBazgashtKharid;
GO
