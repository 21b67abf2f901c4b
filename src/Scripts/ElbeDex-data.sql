-- Datos iniciales despues de ElbeDex.sql (tablas vacias, las llaves IDENTITY empiezan en 1).

-- pkUsuario 1: admin / dotnet (contrasenia en texto, como la compara Seguridad), rol Socio.
-- Usuario.fkRol = (int)Seguridad.Roles: 0 Camarista, 1 Cajero, 2 Supervisor, 3 Gerente, 4 Socio.
INSERT INTO Usuario (Usuario, Contrasenia, fkRol, EstaActivo) VALUES ('admin', 'dotnet', 4, 1)
GO
-- pkTipoPago 1 efectivo y 2 monedero (settings TipoPagoEfectivo y TipoPagoMonedero).
INSERT INTO TipoPago (Nombre) VALUES ('Efectivo')
INSERT INTO TipoPago (Nombre) VALUES ('Monedero')
GO
INSERT INTO Configuracion (VersionBaseDeDatos) VALUES (114)
GO
INSERT INTO Departamento (Nombre, AplicaSpaPesos, SinCategoria) VALUES ('Lavado', 1, 0)
INSERT INTO Categoria (Nombre) VALUES ('Automovil')
INSERT INTO Categoria (Nombre) VALUES ('Camioneta')
INSERT INTO Servicio (fkDepartamento, Nombre, clave, Especial, Descripcion) VALUES (1, 'Lavado exterior', 'LEX', 0, 'Lavado exterior a mano')
INSERT INTO Servicio (fkDepartamento, Nombre, clave, Especial, Descripcion) VALUES (1, 'Lavado completo', 'LCO', 0, 'Lavado exterior e interior')
INSERT INTO Servicio (fkDepartamento, Nombre, clave, Especial, Descripcion) VALUES (1, 'Servicio especial', 'ESP', 1, 'Precio al momento de la venta')
INSERT INTO ServicioCategoria (fkServicio, fkCategoria, Precio) VALUES (1, 1, 80)
INSERT INTO ServicioCategoria (fkServicio, fkCategoria, Precio) VALUES (1, 2, 100)
INSERT INTO ServicioCategoria (fkServicio, fkCategoria, Precio) VALUES (2, 1, 150)
INSERT INTO ServicioCategoria (fkServicio, fkCategoria, Precio) VALUES (2, 2, 180)
GO
INSERT INTO Color (Color) VALUES ('Blanco')
INSERT INTO Color (Color) VALUES ('Negro')
INSERT INTO Color (Color) VALUES ('Gris')
INSERT INTO Color (Color) VALUES ('Rojo')
INSERT INTO Marca (Marca) VALUES ('Chevrolet')
INSERT INTO Marca (Marca) VALUES ('Ford')
INSERT INTO Marca (Marca) VALUES ('Nissan')
INSERT INTO Marca (Marca) VALUES ('Volkswagen')
GO