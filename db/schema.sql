-- The tables and stored procedures of the Basic screen (대분류/소분류) on SQL Server.
-- Every procedure takes the properties of the record that its caller sends (SP_BASIC, SP_LEVEL) as
-- optional parameters, plus @TotalQuery and @sVal, which DBMsSql sends on every call; a non-empty
-- @sVal means failure.

CREATE TABLE TB_BASIC (
    BAS_CODE NVARCHAR(10) NOT NULL PRIMARY KEY,
    BAS_MAIN NVARCHAR(50) NOT NULL
);

CREATE TABLE TB_LEVEL (
    LEV_CODE NVARCHAR(10) NOT NULL PRIMARY KEY,
    BAS_CODE NVARCHAR(10) NOT NULL,
    LEV_SUB  NVARCHAR(50) NOT NULL
);

-- The main categories that the records classify by: TEAM, AUTH, CUS_SEL, PRO_SEL, MAN_SEL.
INSERT INTO TB_BASIC (BAS_CODE, BAS_MAIN) VALUES
    (N'B01', N'팀'),
    (N'B02', N'권한'),
    (N'B03', N'거래처구분'),
    (N'B04', N'제품구분'),
    (N'B05', N'직원구분');
GO

CREATE PROCEDURE SP_BASIC_SEL
    @BAS_CODE   NVARCHAR(10) = NULL,
    @BAS_MAIN   NVARCHAR(50) = NULL,
    @TotalQuery INT = NULL OUTPUT,
    @sVal       VARCHAR(200) = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON;
    SELECT BAS_CODE, BAS_MAIN FROM TB_BASIC ORDER BY BAS_CODE;
    SET @TotalQuery = @@ROWCOUNT;
END
GO

CREATE PROCEDURE SP_LEVEL_SEL
    @LEV_CODE   NVARCHAR(10) = NULL,
    @LEV_SUB    NVARCHAR(50) = NULL,
    @BAS_CODE   NVARCHAR(10) = NULL,
    @BAS_MAIN   NVARCHAR(50) = NULL,
    @TotalQuery INT = NULL OUTPUT,
    @sVal       VARCHAR(200) = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON;
    SELECT L.LEV_CODE, L.LEV_SUB, L.BAS_CODE, B.BAS_MAIN
      FROM TB_LEVEL L
      JOIN TB_BASIC B ON B.BAS_CODE = L.BAS_CODE
     WHERE L.BAS_CODE = @BAS_CODE
     ORDER BY L.LEV_CODE;
    SET @TotalQuery = @@ROWCOUNT;
END
GO

-- Without @LEV_CODE, adds a subcategory under @BAS_CODE with the next four-digit code;
-- with it, renames that subcategory.
CREATE PROCEDURE SP_LEVEL_UP
    @LEV_CODE   NVARCHAR(10) = NULL,
    @LEV_SUB    NVARCHAR(50) = NULL,
    @BAS_CODE   NVARCHAR(10) = NULL,
    @BAS_MAIN   NVARCHAR(50) = NULL,
    @TotalQuery INT = NULL OUTPUT,
    @sVal       VARCHAR(200) = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON;
    IF @LEV_CODE IS NULL
        INSERT INTO TB_LEVEL (LEV_CODE, BAS_CODE, LEV_SUB)
        SELECT FORMAT(ISNULL(MAX(CAST(LEV_CODE AS INT)), 0) + 1, '0000'), @BAS_CODE, @LEV_SUB
          FROM TB_LEVEL;
    ELSE
        UPDATE TB_LEVEL SET LEV_SUB = @LEV_SUB WHERE LEV_CODE = @LEV_CODE;
    SET @TotalQuery = @@ROWCOUNT;
END
GO

CREATE PROCEDURE SP_LEVEL_DEL
    @LEV_CODE   NVARCHAR(10) = NULL,
    @LEV_SUB    NVARCHAR(50) = NULL,
    @BAS_CODE   NVARCHAR(10) = NULL,
    @BAS_MAIN   NVARCHAR(50) = NULL,
    @TotalQuery INT = NULL OUTPUT,
    @sVal       VARCHAR(200) = NULL OUTPUT
AS
BEGIN
    SET NOCOUNT ON;
    DELETE FROM TB_LEVEL WHERE LEV_CODE = @LEV_CODE;
    SET @TotalQuery = @@ROWCOUNT;
END
GO
