-- Version 31 a 110
-- Crea, solo si faltan, las tablas y columnas que agrego la 110 (membresias, promociones, inventario, empleados); los datos quedan como estan.

IF NOT EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'Configuracion' AND xtype = 'U')
CREATE TABLE Configuracion (
    pkConfiguracion int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    VersionBaseDeDatos int NULL
)
GO
IF NOT EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'TipoMembresia' AND xtype = 'U')
CREATE TABLE TipoMembresia (
    pkTipoMembresia int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Nombre nvarchar(30) NULL
)
GO
IF NOT EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'MembresiaDescuento' AND xtype = 'U')
CREATE TABLE MembresiaDescuento (
    pkMembresiaDescuento int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    fkTipoMembresia int NOT NULL,
    fkDepartamento int NULL,
    fkServicio int NULL,
    Repeticiones int NULL
)
GO
IF NOT EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'MembresiaPrecio' AND xtype = 'U')
CREATE TABLE MembresiaPrecio (
    pkMembresiaPrecio int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    fkTipoMembresia int NOT NULL,
    fkCategoria int NOT NULL,
    Precio money NULL
)
GO
IF NOT EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'Empleado' AND xtype = 'U')
CREATE TABLE Empleado (
    pkEmpleado int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Nombre nvarchar(50) NULL,
    Apellidos nvarchar(50) NULL,
    fkEmpleadoJefeDirecto int NULL,
    Comision int NULL,
    SalarioDiario money NULL,
    FechaIngreso datetime NULL,
    Telefono nvarchar(15) NULL,
    Activo bit NULL DEFAULT 1
)
GO
IF NOT EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'Promocion' AND xtype = 'U')
CREATE TABLE Promocion (
    pkPromocion int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Nombre nvarchar(100) NULL,
    FechaInicio datetime NULL,
    FechaVigencia datetime NULL,
    HoraInicio datetime NULL,
    HoraFinal datetime NULL,
    DiaSemana int NULL,
    RequiereAutorizacion bit NULL DEFAULT 0,
    AutoAplicar bit NULL DEFAULT 0,
    Activo bit NOT NULL DEFAULT 1
)
GO
IF NOT EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'PromocionDescuento' AND xtype = 'U')
CREATE TABLE PromocionDescuento (
    pkDescuento int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    fkPromocion int NOT NULL,
    fkDepartamento int NULL,
    fkServicio int NULL,
    Porcentaje decimal(5,2) NULL,
    Efectivo money NULL,
    Frecuencia int NULL
)
GO
IF NOT EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'Unidad' AND xtype = 'U')
CREATE TABLE Unidad (
    pkUnidad int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Nombre nvarchar(50) NULL
)
GO
IF NOT EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'UnidadConversion' AND xtype = 'U')
CREATE TABLE UnidadConversion (
    pkUnidadConversion int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    fkUnidadEntrada int NOT NULL,
    fkUnidadSalida int NOT NULL,
    Factor float NULL
)
GO
IF NOT EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'Producto' AND xtype = 'U')
CREATE TABLE Producto (
    pkProducto int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Nombre nvarchar(50) NULL,
    PrecioUnidadConsumo money NULL,
    fkUnidadCompra int NULL,
    fkUnidadConsumo int NULL,
    CantidadConsumo float NULL
)
GO
IF NOT EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'ServicioProducto' AND xtype = 'U')
CREATE TABLE ServicioProducto (
    pkServicioProducto int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    fkServicio int NOT NULL,
    fkCategoria int NOT NULL,
    fkProducto int NOT NULL,
    CantidadConsumo float NULL
)
GO
IF NOT EXISTS (SELECT * FROM sys.syscolumns WHERE id = OBJECT_ID('Cliente') AND name = 'EnviarCorreo')
ALTER TABLE Cliente ADD EnviarCorreo bit NOT NULL DEFAULT 0
GO
IF NOT EXISTS (SELECT * FROM sys.syscolumns WHERE id = OBJECT_ID('Cliente') AND name = 'FechaContrato')
ALTER TABLE Cliente ADD FechaContrato datetime NULL
GO
IF NOT EXISTS (SELECT * FROM sys.syscolumns WHERE id = OBJECT_ID('Cliente') AND name = 'PrecioContratado')
ALTER TABLE Cliente ADD PrecioContratado money NULL
GO
IF NOT EXISTS (SELECT * FROM sys.syscolumns WHERE id = OBJECT_ID('Auto') AND name = 'fkTipoMembresia')
ALTER TABLE Auto ADD fkTipoMembresia int NULL
GO
IF NOT EXISTS (SELECT * FROM sys.syscolumns WHERE id = OBJECT_ID('Auto') AND name = 'NumeroMembresia')
ALTER TABLE Auto ADD NumeroMembresia nvarchar(50) NULL
GO
IF NOT EXISTS (SELECT * FROM sys.syscolumns WHERE id = OBJECT_ID('Venta') AND name = 'fkPromocion')
ALTER TABLE Venta ADD fkPromocion int NULL
GO
IF NOT EXISTS (SELECT * FROM sys.syscolumns WHERE id = OBJECT_ID('VentaDetalle') AND name = 'fkEmpleado')
ALTER TABLE VentaDetalle ADD fkEmpleado int NULL
GO
IF NOT EXISTS (SELECT * FROM sys.syscolumns WHERE id = OBJECT_ID('VentaDetalle') AND name = 'fkUsuarioAutorizo')
ALTER TABLE VentaDetalle ADD fkUsuarioAutorizo int NULL
GO
IF NOT EXISTS (SELECT * FROM sys.syscolumns WHERE id = OBJECT_ID('VentaDetalle') AND name = 'fkTipoMembresia')
ALTER TABLE VentaDetalle ADD fkTipoMembresia int NULL
GO
IF NOT EXISTS (SELECT * FROM sys.syscolumns WHERE id = OBJECT_ID('VentaDetalle') AND name = 'DescuentoPromocion')
ALTER TABLE VentaDetalle ADD DescuentoPromocion money NULL
GO
IF NOT EXISTS (SELECT * FROM sys.syscolumns WHERE id = OBJECT_ID('VentaDetalle') AND name = 'DescuentoEspecial')
ALTER TABLE VentaDetalle ADD DescuentoEspecial money NULL
GO
IF NOT EXISTS (SELECT * FROM sys.syscolumns WHERE id = OBJECT_ID('VentaDetalle') AND name = 'JustificacionDescuento')
ALTER TABLE VentaDetalle ADD JustificacionDescuento nvarchar(250) NULL
GO
IF NOT EXISTS (SELECT * FROM sys.syscolumns WHERE id = OBJECT_ID('Servicio') AND name = 'Descuento')
ALTER TABLE Servicio ADD Descuento money NULL
GO