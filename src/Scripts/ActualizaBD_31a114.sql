-- Version 31 (o sin version) a 114
-- Crea, solo si faltan, las tablas y columnas que agregaron la 110, la 112 y la 114; los datos quedan como estan.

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
IF NOT EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'Factura' AND xtype = 'U')
CREATE TABLE Factura (
    UUID nvarchar(36) NOT NULL PRIMARY KEY,
    RFC nvarchar(20) NULL,
    Fecha datetime NULL
)
GO
IF NOT EXISTS (SELECT * FROM sys.syscolumns WHERE id = OBJECT_ID('Cliente') AND name = 'GenerarFactura')
ALTER TABLE Cliente ADD GenerarFactura bit NULL DEFAULT 0
GO
IF NOT EXISTS (SELECT * FROM sys.syscolumns WHERE id = OBJECT_ID('Cliente') AND name = 'NombreEmpresa')
ALTER TABLE Cliente ADD NombreEmpresa nvarchar(100) NULL
GO
IF NOT EXISTS (SELECT * FROM sys.syscolumns WHERE id = OBJECT_ID('Cliente') AND name = 'RazonSocial')
ALTER TABLE Cliente ADD RazonSocial nvarchar(100) NULL
GO
IF NOT EXISTS (SELECT * FROM sys.syscolumns WHERE id = OBJECT_ID('Cliente') AND name = 'RFC')
ALTER TABLE Cliente ADD RFC nvarchar(20) NULL
GO
IF NOT EXISTS (SELECT * FROM sys.syscolumns WHERE id = OBJECT_ID('Cliente') AND name = 'TelefonoEmpresa')
ALTER TABLE Cliente ADD TelefonoEmpresa nvarchar(50) NULL
GO
IF NOT EXISTS (SELECT * FROM sys.syscolumns WHERE id = OBJECT_ID('Cliente') AND name = 'EmailEmpresa')
ALTER TABLE Cliente ADD EmailEmpresa nvarchar(100) NULL
GO
IF NOT EXISTS (SELECT * FROM sys.syscolumns WHERE id = OBJECT_ID('Cliente') AND name = 'CalleFiscal')
ALTER TABLE Cliente ADD CalleFiscal nvarchar(100) NULL
GO
IF NOT EXISTS (SELECT * FROM sys.syscolumns WHERE id = OBJECT_ID('Cliente') AND name = 'NoExteriorFiscal')
ALTER TABLE Cliente ADD NoExteriorFiscal nvarchar(10) NULL
GO
IF NOT EXISTS (SELECT * FROM sys.syscolumns WHERE id = OBJECT_ID('Cliente') AND name = 'ColoniaFiscal')
ALTER TABLE Cliente ADD ColoniaFiscal nvarchar(50) NULL
GO
IF NOT EXISTS (SELECT * FROM sys.syscolumns WHERE id = OBJECT_ID('Cliente') AND name = 'MunicipioFiscal')
ALTER TABLE Cliente ADD MunicipioFiscal nvarchar(50) NULL
GO
IF NOT EXISTS (SELECT * FROM sys.syscolumns WHERE id = OBJECT_ID('Cliente') AND name = 'EstadoFiscal')
ALTER TABLE Cliente ADD EstadoFiscal nvarchar(50) NULL
GO
IF NOT EXISTS (SELECT * FROM sys.syscolumns WHERE id = OBJECT_ID('Cliente') AND name = 'PaisFiscal')
ALTER TABLE Cliente ADD PaisFiscal nvarchar(50) NULL
GO
IF NOT EXISTS (SELECT * FROM sys.syscolumns WHERE id = OBJECT_ID('Cliente') AND name = 'CodigoPostalFiscal')
ALTER TABLE Cliente ADD CodigoPostalFiscal nvarchar(10) NULL
GO
IF NOT EXISTS (SELECT * FROM sys.syscolumns WHERE id = OBJECT_ID('Cliente') AND name = 'DomicilioFiscal')
ALTER TABLE Cliente ADD DomicilioFiscal nvarchar(200) NULL
GO
IF NOT EXISTS (SELECT * FROM sys.syscolumns WHERE id = OBJECT_ID('Venta') AND name = 'FacturaUUID')
ALTER TABLE Venta ADD FacturaUUID nvarchar(36) NULL
GO
IF EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'VistaVentas' AND xtype = 'V') DROP VIEW VistaVentas
GO
CREATE VIEW VistaVentas AS
SELECT v.pkVenta AS VentaID, DATEADD(day, DATEDIFF(day, 0, v.Fecha), 0) AS FechaVenta, YEAR(v.Fecha) AS AnioVenta,
    MONTH(v.Fecha) AS MesVenta, v.Total, tm.Nombre AS TipoMembresia, s.Nombre AS Servicio, u.Usuario AS UsuarioVenta,
    vd.PrecioVenta, vd.PrecioLista, vd.DescuentoPorcentaje, vd.DescuentoEfectivo, vd.DescuentoPromocion, vd.DescuentoEspecial,
    ua.Usuario AS UsuarioAutorizo, p.Nombre AS Promocion, d.Nombre AS Departamento, ca.Nombre AS Categoria,
    a.Matricula, a.Marca, a.Modelo, a.Anio, c.pkCliente AS ClienteID, c.Nombre AS _Nombre, c.Apellidos, c.SpaPesos,
    c.FechaContrato, v.SubtotalSpapesos, v.SubtotalEfectivo, v.Fecha AS FechaHoraVenta,
    CASE v.fkStatus WHEN 0 THEN 'Sin cobrar' WHEN 1 THEN 'Cobrada' WHEN 2 THEN 'Cancelada' WHEN 3 THEN 'Facturada' END AS StatusVenta,
    uc.Usuario AS UsuarioCancelo, DATEPART(weekday, v.Fecha) AS DiaSemanaVenta, DATEPART(hour, v.Fecha) AS HoraVenta,
    c.Cumpleanios, c.Email, vd.PagoEfectivo,
    (SELECT SUM(vp.Pago) FROM VentaPago vp WHERE vp.fkVenta = v.pkVenta AND vp.fkTipoPago = 2) AS PagoSpaPesos,
    (SELECT SUM(vp.Pago) FROM VentaPago vp WHERE vp.fkVenta = v.pkVenta) AS PagoTotal
FROM Venta v
    INNER JOIN VentaDetalle vd ON vd.fkVenta = v.pkVenta
    INNER JOIN Servicio s ON s.pkServicio = vd.fkServicio
    INNER JOIN Departamento d ON d.pkDepartamento = vd.fkDepartamento
    INNER JOIN Cliente c ON c.pkCliente = v.fkCliente
    INNER JOIN Auto a ON a.pkAuto = v.fkAuto
    LEFT JOIN Categoria ca ON ca.pkCategoria = v.fkCategoria
    LEFT JOIN TipoMembresia tm ON tm.pkTipoMembresia = vd.fkTipoMembresia
    LEFT JOIN Usuario u ON u.pkUsuario = v.fkUsuario
    LEFT JOIN Usuario ua ON ua.pkUsuario = vd.fkUsuarioAutorizo
    LEFT JOIN Usuario uc ON uc.pkUsuario = v.fkUsuarioCancelo
    LEFT JOIN Promocion p ON p.pkPromocion = v.fkPromocion
GO