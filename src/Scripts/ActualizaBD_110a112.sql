-- Version 110 a 112
-- Crea, solo si faltan, las tablas y columnas que agrego la 112 (convenios y sincronizacion); los datos quedan como estan.

IF NOT EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'Convenio' AND xtype = 'U')
CREATE TABLE Convenio (
    pkConvenio int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Nombre nvarchar(100) NULL,
    Descripcion nvarchar(250) NULL,
    DescuentoPermanente decimal(5,2) NULL,
    SpaPesos money NULL,
    AcumulacionMenor decimal(5,2) NULL,
    AcumulacionMayor decimal(5,2) NULL,
    NombreEmpresa nvarchar(100) NULL,
    RazonSocial nvarchar(100) NULL,
    TelefonoEmpresa nvarchar(50) NULL,
    EmailEmpresa nvarchar(100) NULL,
    RFC nvarchar(20) NULL,
    AplicarAcumulacion bit NOT NULL DEFAULT 0,
    LimiteAcumulacionVenta money NULL,
    AplicarDescuento bit NOT NULL DEFAULT 0,
    CodigoBarra nvarchar(50) NULL,
    FechaModificacion datetime NULL,
    AplicarConvenio bit NOT NULL DEFAULT 0,
    FueSincronizado bit NULL DEFAULT 0,
    FueBorrado bit NOT NULL DEFAULT 0,
    GenerarFactura bit NOT NULL DEFAULT 0,
    CalleFiscal nvarchar(100) NULL,
    NoExteriorFiscal nvarchar(10) NULL,
    ColoniaFiscal nvarchar(50) NULL,
    MunicipioFiscal nvarchar(50) NULL,
    EstadoFiscal nvarchar(50) NULL,
    PaisFiscal nvarchar(50) NULL,
    CodigoPostalFiscal nvarchar(10) NULL,
    SpaPesosConmienzo money NULL
)
GO
IF NOT EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'SpaPesosMovimientoConvenio' AND xtype = 'U')
CREATE TABLE SpaPesosMovimientoConvenio (
    pkSpaPesosMovimientoConvenio int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    fkConvenio int NOT NULL,
    fkVenta int NOT NULL,
    Efectivo money NULL,
    TipoMovimiento nvarchar(1) NULL
)
GO
IF NOT EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'ConvenioAbono' AND xtype = 'U')
CREATE TABLE ConvenioAbono (
    pkConvenioAbono int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    fkConvenio int NOT NULL,
    fkUsuario int NULL,
    FechaMovimiento datetime NULL,
    AbonoSpaPesos money NULL,
    SaldoSpaPesos money NULL
)
GO
IF NOT EXISTS (SELECT * FROM sys.syscolumns WHERE id = OBJECT_ID('Cliente') AND name = 'ClaveWeb')
ALTER TABLE Cliente ADD ClaveWeb nvarchar(10) NULL
GO
IF NOT EXISTS (SELECT * FROM sys.syscolumns WHERE id = OBJECT_ID('Cliente') AND name = 'fkConvenio')
ALTER TABLE Cliente ADD fkConvenio int NULL
GO
IF NOT EXISTS (SELECT * FROM sys.syscolumns WHERE id = OBJECT_ID('Cliente') AND name = 'fkUsuarioModifico')
ALTER TABLE Cliente ADD fkUsuarioModifico int NULL
GO
IF NOT EXISTS (SELECT * FROM sys.syscolumns WHERE id = OBJECT_ID('Cliente') AND name = 'FechaModificacion')
ALTER TABLE Cliente ADD FechaModificacion datetime NULL
GO
IF NOT EXISTS (SELECT * FROM sys.syscolumns WHERE id = OBJECT_ID('Cliente') AND name = 'FueSincronizado')
ALTER TABLE Cliente ADD FueSincronizado bit NULL
GO
IF NOT EXISTS (SELECT * FROM sys.syscolumns WHERE id = OBJECT_ID('Cliente') AND name = 'FueBorrado')
ALTER TABLE Cliente ADD FueBorrado bit NULL
GO
IF NOT EXISTS (SELECT * FROM sys.syscolumns WHERE id = OBJECT_ID('Venta') AND name = 'FueSincronizado')
ALTER TABLE Venta ADD FueSincronizado bit NULL DEFAULT 0
GO