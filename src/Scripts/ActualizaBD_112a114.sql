-- Version 112 a 114
-- Crea, solo si faltan, las tablas y columnas que agrego la 114 (facturacion) y rehace las vistas; los datos quedan como estan.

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