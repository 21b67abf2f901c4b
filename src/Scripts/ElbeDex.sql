-- Esquema completo: borra y vuelve a crear todas las tablas y vistas (reiniciar datos).
-- Sin llaves foraneas: los borrados del programa van en su propio orden.

IF EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'VistaVentas' AND xtype = 'V') DROP VIEW VistaVentas
GO
IF EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'Usuario' AND xtype = 'U') DROP TABLE Usuario
GO
IF EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'Cliente' AND xtype = 'U') DROP TABLE Cliente
GO
IF EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'Auto' AND xtype = 'U') DROP TABLE Auto
GO
IF EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'Convenio' AND xtype = 'U') DROP TABLE Convenio
GO
IF EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'Venta' AND xtype = 'U') DROP TABLE Venta
GO
IF EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'VentaDetalle' AND xtype = 'U') DROP TABLE VentaDetalle
GO
IF EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'VentaPago' AND xtype = 'U') DROP TABLE VentaPago
GO
IF EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'TipoPago' AND xtype = 'U') DROP TABLE TipoPago
GO
IF EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'CajaMovimiento' AND xtype = 'U') DROP TABLE CajaMovimiento
GO
IF EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'SpaPesosMovimiento' AND xtype = 'U') DROP TABLE SpaPesosMovimiento
GO
IF EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'SpaPesosMovimientoConvenio' AND xtype = 'U') DROP TABLE SpaPesosMovimientoConvenio
GO
IF EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'ClienteAbono' AND xtype = 'U') DROP TABLE ClienteAbono
GO
IF EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'ConvenioAbono' AND xtype = 'U') DROP TABLE ConvenioAbono
GO
IF EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'Factura' AND xtype = 'U') DROP TABLE Factura
GO
IF EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'Categoria' AND xtype = 'U') DROP TABLE Categoria
GO
IF EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'Departamento' AND xtype = 'U') DROP TABLE Departamento
GO
IF EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'Servicio' AND xtype = 'U') DROP TABLE Servicio
GO
IF EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'ServicioCategoria' AND xtype = 'U') DROP TABLE ServicioCategoria
GO
IF EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'Color' AND xtype = 'U') DROP TABLE Color
GO
IF EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'Marca' AND xtype = 'U') DROP TABLE Marca
GO
IF EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'Configuracion' AND xtype = 'U') DROP TABLE Configuracion
GO
IF EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'TipoMembresia' AND xtype = 'U') DROP TABLE TipoMembresia
GO
IF EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'MembresiaDescuento' AND xtype = 'U') DROP TABLE MembresiaDescuento
GO
IF EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'MembresiaPrecio' AND xtype = 'U') DROP TABLE MembresiaPrecio
GO
IF EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'Empleado' AND xtype = 'U') DROP TABLE Empleado
GO
IF EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'Promocion' AND xtype = 'U') DROP TABLE Promocion
GO
IF EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'PromocionDescuento' AND xtype = 'U') DROP TABLE PromocionDescuento
GO
IF EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'Unidad' AND xtype = 'U') DROP TABLE Unidad
GO
IF EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'UnidadConversion' AND xtype = 'U') DROP TABLE UnidadConversion
GO
IF EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'Producto' AND xtype = 'U') DROP TABLE Producto
GO
IF EXISTS (SELECT * FROM sys.sysobjects WHERE name = 'ServicioProducto' AND xtype = 'U') DROP TABLE ServicioProducto
GO

CREATE TABLE Usuario (
    pkUsuario int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Usuario nvarchar(15) NOT NULL,
    Contrasenia nvarchar(100) NULL,
    fkRol int NULL,
    EstaActivo bit NULL DEFAULT 1
)
GO
CREATE TABLE Cliente (
    pkCliente int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Nombre nvarchar(100) NULL,
    Apellidos nvarchar(100) NULL,
    Domicilio nvarchar(200) NULL,
    Telefono nvarchar(50) NULL,
    Email nvarchar(100) NULL,
    Cumpleanios nvarchar(10) NULL,
    Notas nvarchar(500) NULL,
    CodigoBarra nvarchar(50) NULL,
    SpaPesos money NULL,
    DescuentoPermanente decimal(5,2) NULL,
    LimiteAcumulacionVenta money NULL,
    AcumulacionMenor decimal(5,2) NULL,
    AcumulacionMayor decimal(5,2) NULL,
    EnviarCorreo bit NOT NULL DEFAULT 0,
    FechaContrato datetime NULL,
    PrecioContratado money NULL,
    ClaveWeb nvarchar(10) NULL,
    fkConvenio int NULL,
    fkUsuarioModifico int NULL,
    FechaModificacion datetime NULL,
    FueSincronizado bit NULL,
    FueBorrado bit NULL,
    GenerarFactura bit NULL DEFAULT 0,
    NombreEmpresa nvarchar(100) NULL,
    RazonSocial nvarchar(100) NULL,
    RFC nvarchar(20) NULL,
    TelefonoEmpresa nvarchar(50) NULL,
    EmailEmpresa nvarchar(100) NULL,
    CalleFiscal nvarchar(100) NULL,
    NoExteriorFiscal nvarchar(10) NULL,
    ColoniaFiscal nvarchar(50) NULL,
    MunicipioFiscal nvarchar(50) NULL,
    EstadoFiscal nvarchar(50) NULL,
    PaisFiscal nvarchar(50) NULL,
    CodigoPostalFiscal nvarchar(10) NULL,
    DomicilioFiscal nvarchar(200) NULL
)
GO
CREATE TABLE Auto (
    pkAuto int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    fkCliente int NOT NULL,
    Matricula nvarchar(15) NULL,
    Marca nvarchar(50) NULL,
    Modelo nvarchar(50) NULL,
    Color nvarchar(50) NULL,
    Anio int NULL,
    fkCategoria int NULL,
    fkTipoMembresia int NULL,
    NumeroMembresia nvarchar(50) NULL
)
GO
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
CREATE TABLE Venta (
    pkVenta int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    fkStatus int NOT NULL DEFAULT 0,
    fkCliente int NOT NULL,
    fkAuto int NOT NULL,
    fkCategoria int NULL,
    fkUsuario int NULL,
    Fecha datetime NULL,
    Marca nvarchar(50) NULL,
    Color nvarchar(50) NULL,
    SubtotalEfectivo money NULL,
    SubtotalSpapesos money NULL,
    SaldoSpaPesos money NULL,
    Total money NULL,
    JustificacionCancelacion nvarchar(250) NULL,
    fkUsuarioCancelo int NULL,
    fkPromocion int NULL,
    FueSincronizado bit NULL DEFAULT 0,
    FacturaUUID nvarchar(36) NULL
)
GO
CREATE TABLE VentaDetalle (
    pkVentaDetalle int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    fkVenta int NOT NULL,
    fkServicio int NOT NULL,
    fkDepartamento int NOT NULL,
    DescuentoPorcentaje decimal(5,2) NULL,
    PrecioLista money NULL,
    DescuentoEfectivo money NULL,
    PrecioVenta money NULL,
    PagoEfectivo money NULL,
    fkEmpleado int NULL,
    fkUsuarioAutorizo int NULL,
    fkTipoMembresia int NULL,
    DescuentoPromocion money NULL,
    DescuentoEspecial money NULL,
    JustificacionDescuento nvarchar(250) NULL
)
GO
CREATE TABLE VentaPago (
    pkVentaPago int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    fkVenta int NOT NULL,
    fkTipoPago int NOT NULL,
    Pago money NULL,
    Referencia nvarchar(50) NULL
)
GO
CREATE TABLE TipoPago (
    pkTipoPago int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Nombre nvarchar(50) NULL
)
GO
CREATE TABLE CajaMovimiento (
    pkCajaMovimiento int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    fkUsuario int NULL,
    Efectivo money NULL,
    Fecha datetime NULL,
    ConteoCarro decimal(18,2) NULL,
    fkTipoPago int NULL,
    fkVenta int NULL,
    TipoMovimiento int NOT NULL DEFAULT 0
)
GO
CREATE TABLE SpaPesosMovimiento (
    pkSpaPesosMovimiento int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    fkCliente int NOT NULL,
    fkVenta int NOT NULL,
    Efectivo money NULL,
    TipoMovimiento nvarchar(1) NULL
)
GO
CREATE TABLE SpaPesosMovimientoConvenio (
    pkSpaPesosMovimientoConvenio int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    fkConvenio int NOT NULL,
    fkVenta int NOT NULL,
    Efectivo money NULL,
    TipoMovimiento nvarchar(1) NULL
)
GO
CREATE TABLE ClienteAbono (
    pkClienteAbono int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    fkCliente int NOT NULL,
    fkUsuario int NULL,
    FechaMovimiento datetime NULL,
    AbonoSpaPesos money NULL,
    SaldoSpaPesos money NULL
)
GO
CREATE TABLE ConvenioAbono (
    pkConvenioAbono int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    fkConvenio int NOT NULL,
    fkUsuario int NULL,
    FechaMovimiento datetime NULL,
    AbonoSpaPesos money NULL,
    SaldoSpaPesos money NULL
)
GO
CREATE TABLE Factura (
    UUID nvarchar(36) NOT NULL PRIMARY KEY,
    RFC nvarchar(20) NULL,
    Fecha datetime NULL
)
GO
CREATE TABLE Categoria (
    pkCategoria int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Nombre nvarchar(50) NULL
)
GO
CREATE TABLE Departamento (
    pkDepartamento int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Nombre nvarchar(50) NULL,
    AplicaSpaPesos bit NULL DEFAULT 0,
    SinCategoria bit NOT NULL DEFAULT 0
)
GO
CREATE TABLE Servicio (
    pkServicio int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    fkDepartamento int NOT NULL,
    Nombre nvarchar(50) NULL,
    clave nvarchar(7) NULL,
    Especial bit NOT NULL DEFAULT 0,
    Descripcion nvarchar(150) NULL,
    Notas nvarchar(500) NULL,
    Descuento money NULL
)
GO
CREATE TABLE ServicioCategoria (
    pkServicioCategoria int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    fkServicio int NOT NULL,
    fkCategoria int NULL,
    Precio money NULL
)
GO
CREATE TABLE Color (
    pkColor int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Color nvarchar(50) NULL
)
GO
CREATE TABLE Marca (
    pkMarca int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Marca nvarchar(50) NULL
)
GO
CREATE TABLE Configuracion (
    pkConfiguracion int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    VersionBaseDeDatos int NULL
)
GO
CREATE TABLE TipoMembresia (
    pkTipoMembresia int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Nombre nvarchar(30) NULL
)
GO
CREATE TABLE MembresiaDescuento (
    pkMembresiaDescuento int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    fkTipoMembresia int NOT NULL,
    fkDepartamento int NULL,
    fkServicio int NULL,
    Repeticiones int NULL
)
GO
CREATE TABLE MembresiaPrecio (
    pkMembresiaPrecio int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    fkTipoMembresia int NOT NULL,
    fkCategoria int NOT NULL,
    Precio money NULL
)
GO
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
CREATE TABLE Unidad (
    pkUnidad int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Nombre nvarchar(50) NULL
)
GO
CREATE TABLE UnidadConversion (
    pkUnidadConversion int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    fkUnidadEntrada int NOT NULL,
    fkUnidadSalida int NOT NULL,
    Factor float NULL
)
GO
CREATE TABLE Producto (
    pkProducto int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Nombre nvarchar(50) NULL,
    PrecioUnidadConsumo money NULL,
    fkUnidadCompra int NULL,
    fkUnidadConsumo int NULL,
    CantidadConsumo float NULL
)
GO
CREATE TABLE ServicioProducto (
    pkServicioProducto int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    fkServicio int NOT NULL,
    fkCategoria int NOT NULL,
    fkProducto int NOT NULL,
    CantidadConsumo float NULL
)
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