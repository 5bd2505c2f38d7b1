-- Test rows: client 1 has twelve projects on or after the cutoff 01/12/2018 (two pages) and one before it.
-- Names and teams make the first page's form larger than nginx keeps in memory (16 KB).
INSERT INTO Cliente VALUES (1, 'Banco Andino'), (2, 'Retail Sur');
INSERT INTO Area VALUES (1, 'Finanzas'), (2, 'Sistemas');
INSERT INTO Usuario VALUES ('ADMIN', 'Ana', 'Perez', 'Ana Perez Soto'), ('NOPERM', 'Luis', 'Rojas', 'Luis Rojas Diaz'),
   ('DEV1', 'Carla', 'Diaz', 'Carla Diaz Mora'), ('DEV2', 'Jorge', 'Vega', 'Jorge Vega Lara');
INSERT INTO UsuarioAccion VALUES ('ADMIN', 'AC570000000'), ('NOPERM', 'AC999999999');
INSERT INTO Proyecto (ProyId, ProyNom, ProyDes, ProyTipo, ProyTipoAreaGraf, ProyEstado, ProyEstReg, ProyPrioridad, ProyAvance,
   ProyFchSol, ProyFchFin, ProyFchRep, ProyHorTot, ProyPerTot, ProySolPor, ProyClieId, ProyAreSolId, ProyResponsable) VALUES
 ('P001', 'Migracion core bancario a la plataforma nueva', 'Nuevo core', 'P', 'BAN', '2', 'A', 1, 40, '2019-01-10', '2025-06-30', '2025-09-15', 0, 0, 'Marta Ruiz', 1, 1, 'ADMIN'),
 ('P002', 'Portal clientes de banca en linea y movil', 'Web', 'R', 'BAN', '7', 'A', 2, 100, '2019-02-11', '2025-03-31', NULL, 0, 0, 'Pedro Gil', 1, 2, 'DEV1'),
 ('P003', 'Reporte mensual de gestion para gerencia', NULL, 'T', 'TI', '7', 'A', 3, 100, '2019-03-12', NULL, NULL, 0, 0, 'Marta Ruiz', 1, 1, 'DEV1'),
 ('P004', 'Cuadre diario de caja y bancos por sucursal', NULL, 'T', 'FIN', '1', 'A', 1, 0, '2019-04-01', NULL, NULL, 0, 0, 'Pedro Gil', 1, 1, 'DEV2'),
 ('P005', 'Alta masiva de cuentas de ahorro por convenio', NULL, 'P', 'BAN', '3', 'A', 2, 10, '2019-05-01', NULL, NULL, 0, 0, 'Pedro Gil', 1, 1, 'DEV2'),
 ('P006', 'Baja masiva de cuentas inactivas sin saldo', NULL, 'P', 'BAN', '3', 'A', 2, 10, '2019-06-01', NULL, NULL, 0, 0, 'Pedro Gil', 1, 1, 'DEV2'),
 ('P007', 'Conciliacion automatica de tarjetas de credito', NULL, 'R', 'FIN', '4', 'A', 2, 70, '2019-07-01', NULL, NULL, 0, 0, 'Pedro Gil', 1, 1, 'DEV2'),
 ('P008', 'Tablero KPI de indicadores comerciales', NULL, 'R', 'TI', '5', 'A', 3, 90, '2019-08-01', NULL, NULL, 0, 0, 'Pedro Gil', 1, 2, 'DEV2'),
 ('P009', 'Firma digital de contratos y documentos', NULL, 'P', 'TI', '6', 'A', 1, 20, '2019-09-01', NULL, NULL, 0, 0, 'Pedro Gil', 1, 2, 'DEV2'),
 ('P010', 'Cobranza preventiva por canales digitales', NULL, 'P', 'COM', '8', 'A', 1, 0, '2019-10-01', NULL, NULL, 0, 0, 'Pedro Gil', 1, 2, 'DEV2'),
 ('P011', 'Facturacion', NULL, 'P', 'COM', '9', 'A', 2, 5, '2019-11-01', NULL, NULL, 0, 0, 'Pedro Gil', 1, 2, 'DEV2'),
 ('P012', 'Seguros', NULL, 'P', 'B2C', 'A', 'A', 3, 5, '2019-12-01', NULL, NULL, 0, 0, 'Pedro Gil', 1, 2, 'DEV2'),
 ('P013', 'Antiguo', NULL, 'P', 'OTR', '7', 'A', 3, 100, '2018-11-01', NULL, NULL, 0, 0, 'Pedro Gil', 1, 2, 'DEV2'),
 ('P020', 'Catalogo', NULL, 'P', 'COM', '4', 'A', 1, 50, '2020-01-01', NULL, NULL, 0, 0, 'Rosa Paz', 2, 2, 'DEV1');
INSERT INTO ProyectoEquipo VALUES ('P001', 'DEV1', 10), ('P001', 'DEV2', 4.5), ('P002', 'DEV1', 8),
 ('P005', 'DEV1', 6), ('P006', 'DEV1', 2), ('P006', 'DEV2', 2), ('P007', 'ADMIN', 1), ('P007', 'DEV1', 5), ('P007', 'DEV2', 7),
 ('P008', 'ADMIN', 4), ('P008', 'DEV2', 3), ('P009', 'ADMIN', 2), ('P009', 'DEV1', 2), ('P009', 'DEV2', 2);
INSERT INTO GrafDatos (GProyId, GMesId, GDivId, GEstId) VALUES
 ('P001', 202501, 'BAN', '2'), ('P002', 202501, 'BAN', '7'), ('P003', 202502, 'TI', '7'), ('P001', 202502, 'BAN', '2'),
 ('P020', 202501, 'COM', '4');
