-- MariaDB stand-in for src/01.00.00.SqlDataProvider (SQL Server, which can't be had here): the
-- same table and procedures in MariaDB's dialect, with no owner or qualifier. A procedure's
-- parameters carry the names of the SqlParameters without "@"; inside a procedure an unqualified
-- name is the parameter, so columns are named through the alias c.

CREATE TABLE IF NOT EXISTS CashBook_CashLine
(
    LineId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    TransDate DATETIME NOT NULL,
    WhoFrom NVARCHAR(100) NULL,
    WhoTo NVARCHAR(100) NULL,
    Reason NVARCHAR(500) NULL,
    WhoFor NVARCHAR(100) NULL,
    AmountOut DECIMAL(19,4) NOT NULL DEFAULT 0,
    AmountIn DECIMAL(19,4) NOT NULL DEFAULT 0,
    Posted TINYINT(1) NOT NULL DEFAULT 0,
    ModuleId INT NOT NULL,
    ContentItemId INT NULL,
    CreatedByUserId INT NULL,
    CreatedOnDate DATETIME NULL,
    LastModifiedByUserId INT NULL,
    LastModifiedOnDate DATETIME NULL
);

CREATE OR REPLACE PROCEDURE CashBook_GetCashBook(IN ModuleId INT)
    SELECT * FROM CashBook_CashLine c WHERE c.ModuleId = ModuleId ORDER BY c.TransDate, c.LineId;

CREATE OR REPLACE PROCEDURE CashBook_GetCashLine(IN LineId INT)
    SELECT * FROM CashBook_CashLine c WHERE c.LineId = LineId;

CREATE OR REPLACE PROCEDURE CashBook_TotalCashBook(IN ModuleId INT)
    SELECT COALESCE(SUM(c.AmountIn), 0) AS TotalIn,
           COALESCE(SUM(c.AmountOut), 0) AS TotalOut,
           COALESCE(SUM(c.AmountIn), 0) - COALESCE(SUM(c.AmountOut), 0) AS Balance
    FROM CashBook_CashLine c WHERE c.ModuleId = ModuleId;

DELIMITER //
CREATE OR REPLACE PROCEDURE CashBook_AddCashLine(IN TransDate DATETIME, IN WhoFrom NVARCHAR(100),
    IN WhoTo NVARCHAR(100), IN Reason NVARCHAR(500), IN WhoFor NVARCHAR(100), IN AmountOut DECIMAL(19,4),
    IN AmountIn DECIMAL(19,4), IN Posted TINYINT(1), IN ModuleId INT, IN CreatedByUserId INT,
    IN CreatedOnDate DATETIME)
BEGIN
    INSERT INTO CashBook_CashLine
        (TransDate, WhoFrom, WhoTo, Reason, WhoFor, AmountOut, AmountIn, Posted, ModuleId, CreatedByUserId, CreatedOnDate)
    VALUES
        (TransDate, WhoFrom, WhoTo, Reason, WhoFor, AmountOut, AmountIn, Posted, ModuleId, CreatedByUserId, CreatedOnDate);
    SELECT LAST_INSERT_ID();
END //
DELIMITER ;

CREATE OR REPLACE PROCEDURE CashBook_UpdateCashLine(IN LineId INT, IN TransDate DATETIME,
    IN WhoFrom NVARCHAR(100), IN WhoTo NVARCHAR(100), IN Reason NVARCHAR(500), IN WhoFor NVARCHAR(100),
    IN AmountIn DECIMAL(19,4), IN AmountOut DECIMAL(19,4), IN Posted TINYINT(1), IN ModuleId INT,
    IN ContentItemId INT, IN CreatedByUserId INT, IN CreatedOnDate DATETIME, IN LastModifiedByUserId INT,
    IN LastModifiedOnDate DATETIME)
    UPDATE CashBook_CashLine c SET
        c.TransDate = TransDate, c.WhoFrom = WhoFrom, c.WhoTo = WhoTo, c.Reason = Reason, c.WhoFor = WhoFor,
        c.AmountIn = AmountIn, c.AmountOut = AmountOut, c.Posted = Posted, c.ModuleId = ModuleId,
        c.ContentItemId = ContentItemId, c.CreatedByUserId = CreatedByUserId, c.CreatedOnDate = CreatedOnDate,
        c.LastModifiedByUserId = LastModifiedByUserId, c.LastModifiedOnDate = LastModifiedOnDate
    WHERE c.LineId = LineId;

CREATE OR REPLACE PROCEDURE CashBook_DeleteCashLine(IN LineId INT)
    DELETE FROM CashBook_CashLine WHERE CashBook_CashLine.LineId = LineId;
