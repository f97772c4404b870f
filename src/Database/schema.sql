-- Fentaria Identity: esquema de la base de datos (PostgreSQL 15).
-- Se carga en las dos bases de datos (BD_MARCAJE y SPDV) con el rol dueño de ambas, sin derechos de
-- superusuario; la extensión dblink ya existe (la crea el script de arranque). Se puede ejecutar de nuevo
-- sobre una base ya cargada: las tablas y los datos se conservan, las vistas y funciones se recrean.
--
-- Convenciones (stubs/SqlServer): cada procedimiento almacenado que llama el programa es una FUNCIÓN con el
-- mismo nombre (sin comillas, la búsqueda no distingue mayúsculas); `dbo.X` está en el esquema public y
-- `nomina.X` en el esquema nomina. Los argumentos van en el orden en que el código pasa los valores y se
-- llaman como los parámetros de SQL Server con el prefijo p_ en lugar de @; los parámetros de salida son
-- INOUT; los conjuntos de resultados son RETURNS TABLE con los nombres de columna que lee el código.

SET client_min_messages = warning;

CREATE SCHEMA IF NOT EXISTS nomina;

-- =====================================================================================================
-- Tablas
-- =====================================================================================================

-- Roles de los usuarios de la aplicación (EnumRol: el valor del enumerado es el IdRol).
CREATE TABLE IF NOT EXISTS rol (
    idrol               integer      PRIMARY KEY,
    descripcion         varchar(50)  NOT NULL
);

-- Cargos (puestos de trabajo).
CREATE TABLE IF NOT EXISTS cargo (
    idcargo             serial       PRIMARY KEY,
    descripcion         varchar(100) NOT NULL
);

-- Personal de la empresa.
CREATE TABLE IF NOT EXISTS personal (
    idpersonal          serial       PRIMARY KEY,
    cedula              varchar(20)  NOT NULL UNIQUE,
    nombres             varchar(100) NOT NULL,
    apellidos           varchar(100) NOT NULL,
    fechaingreso        date,
    fechanacimiento     date,
    direccion           varchar(500),
    telefono            varchar(30),
    celular             varchar(30),
    indestatus          integer      NOT NULL DEFAULT 1,      -- 1 activo, 0 inactivo
    indusarcarnet       integer      NOT NULL DEFAULT 0,      -- 1 marca con carnet
    fotografia          bytea,
    idcargo             integer      REFERENCES cargo (idcargo),
    numerocarnet        varchar(100),
    nacionalidad        integer,                              -- EnumNacionalidad
    indusuarioaplicacion boolean     NOT NULL DEFAULT false,
    marcajeinterdiario  boolean      NOT NULL DEFAULT false
);

-- Patrones dactilares (huellas) del personal.
CREATE TABLE IF NOT EXISTS patron (
    idpatron            serial       PRIMARY KEY,
    idpersonal          integer      NOT NULL REFERENCES personal (idpersonal) ON DELETE CASCADE,
    idmano              integer      NOT NULL,                -- EnumMano
    iddedo              integer      NOT NULL,                -- EnumDedo
    patron              bytea,
    activo              boolean      NOT NULL DEFAULT true
);

-- Usuarios de la aplicación (IdPersonal 0 o nulo: usuario no asociado a un trabajador).
CREATE TABLE IF NOT EXISTS seguridad (
    idseguridad         serial       PRIMARY KEY,
    idpersonal          integer,
    username            varchar(50)  NOT NULL UNIQUE,
    password            varchar(500) NOT NULL,
    fechaultimoacceso   timestamp,
    idrol               integer      NOT NULL REFERENCES rol (idrol)
);

-- Control de acceso: cada fila es una entrada y, cuando se marca, su salida.
CREATE TABLE IF NOT EXISTS controlacceso (
    idcontrolacceso     bigserial    PRIMARY KEY,
    idpersonal          integer      NOT NULL REFERENCES personal (idpersonal),
    horaentrada         timestamp    NOT NULL,
    idpatronentrada     bigint,
    fotografiaentrada   bytea,
    usocarnetentrada    boolean      NOT NULL DEFAULT false,
    idzonahorariaentrada varchar(100),
    horasalida          timestamp,
    idpatronsalida      bigint,
    fotografiasalida    bytea,
    usocarnetsalida     boolean,
    idzonahorariasalida varchar(100)
);
CREATE INDEX IF NOT EXISTS ix_controlacceso_personal ON controlacceso (idpersonal, horaentrada);

-- Módulos a los que pertenecen los reportes.
CREATE TABLE IF NOT EXISTS reportemodulo (
    id                  serial       PRIMARY KEY,
    nombredescriptivo   varchar(100) NOT NULL,
    estatus             integer      NOT NULL DEFAULT 1
);

-- Definición de los reportes (origen de datos y diseño).
CREATE TABLE IF NOT EXISTS reporte (
    id                  serial       PRIMARY KEY,
    nombremostrar       varchar(200) NOT NULL,
    nombrereporte       varchar(200),
    ruta                varchar(500),
    xml                 text,
    descripcion         varchar(500),
    stringsql           varchar(3000),
    stringsqlvalores    varchar(3000),
    estatus             integer      NOT NULL DEFAULT 1,
    idmodulo            integer      NOT NULL REFERENCES reportemodulo (id),
    impimpresora        boolean      NOT NULL DEFAULT false,
    tipolistado         boolean      NOT NULL DEFAULT false,
    login               varchar(100),
    fechaoperacion      timestamp,
    estacionpc          varchar(100)
);

-- Tipos de dato de los parámetros de reporte.
CREATE TABLE IF NOT EXISTS tipoc (
    id                  integer      PRIMARY KEY,
    nombre              varchar(50)  NOT NULL,
    descripcion         varchar(200),
    minvalue            integer      NOT NULL DEFAULT 0,
    maxvalue            integer      NOT NULL DEFAULT 0,
    estatus             integer      NOT NULL DEFAULT 1
);

-- Parámetros de cada reporte.
CREATE TABLE IF NOT EXISTS reporteparametrodetalle (
    id                  serial       PRIMARY KEY,
    idreporte           integer      NOT NULL REFERENCES reporte (id) ON DELETE CASCADE,
    secuencia           integer      NOT NULL DEFAULT 0,
    etiqueta            varchar(50),
    descripcion         varchar(200),
    idtipoc             integer      NOT NULL REFERENCES tipoc (id),
    dependencia         text,
    valuemember         varchar(50),
    displaymember       varchar(50),
    commandsql          varchar(3000),
    opcional            boolean      NOT NULL DEFAULT false,
    multiselect         boolean      NOT NULL DEFAULT false,
    valor               varchar(500),
    tipodependencia     varchar(50),
    desistema           boolean      NOT NULL DEFAULT false,
    estatus             integer      NOT NULL DEFAULT 1
);

-- Funciones de la base de datos que pueden usarse como origen de datos de un reporte
-- (dbo.ListarFuncionesReporte), con el nombre como se muestra y se escribe en el EXECUTE.
CREATE TABLE IF NOT EXISTS funcionreporte (
    nombre              varchar(128) PRIMARY KEY,
    descripcion         varchar(500)
);

-- =====================================================================================================
-- Datos iniciales
-- =====================================================================================================

INSERT INTO rol (idrol, descripcion) VALUES
    (0, 'ADMINISTRADOR'),
    (1, 'SISTEMA'),
    (2, 'SUPERVISOR')
ON CONFLICT (idrol) DO NOTHING;

INSERT INTO tipoc (id, nombre, descripcion) VALUES
    (1, 'int', 'Número entero'),
    (2, 'decimal', 'Número decimal'),
    (3, 'datetime', 'Fecha y hora'),
    (4, 'string', 'Texto'),
    (5, 'bool', 'Verdadero o falso')
ON CONFLICT (id) DO NOTHING;

INSERT INTO reportemodulo (id, nombredescriptivo) VALUES
    (1, 'CONTROL DE ACCESO'),
    (2, 'PERSONAL')
ON CONFLICT (id) DO NOTHING;
DO $$ BEGIN PERFORM setval(pg_get_serial_sequence('reportemodulo', 'id'), GREATEST((SELECT max(id) FROM reportemodulo), 1)); END $$;

INSERT INTO funcionreporte (nombre, descripcion) VALUES
    ('ReporteMarcajes', 'Marcajes de entrada y salida de un trabajador (o de todos con 0) en un rango de fechas')
ON CONFLICT (nombre) DO NOTHING;

-- =====================================================================================================
-- Vistas y funciones: se eliminan y se crean de nuevo en cada carga
-- =====================================================================================================

DROP VIEW IF EXISTS vw_reportes, vw_reportemodulo, vw_tipoc, vw_reporteparametrodetalle CASCADE;

DO $$
DECLARE
    f record;
BEGIN
    FOR f IN
        SELECT p.oid::regprocedure AS firma
        FROM pg_proc p
        JOIN pg_namespace n ON n.oid = p.pronamespace
        WHERE n.nspname IN ('public', 'nomina')
          AND p.prokind = 'f'
          AND pg_get_userbyid(p.proowner) = current_user
          AND NOT EXISTS (SELECT 1 FROM pg_depend d
                          WHERE d.classid = 'pg_proc'::regclass AND d.objid = p.oid AND d.deptype = 'e')
    LOOP
        EXECUTE 'DROP FUNCTION ' || f.firma::text || ' CASCADE';
    END LOOP;
END
$$;

-- Comparación de un bit con un número, como en SQL Server (DaoConsultas filtra `DeSistema = 1`).
CREATE FUNCTION bit_igual_entero(p_bit boolean, p_entero integer)
RETURNS boolean
LANGUAGE sql IMMUTABLE
AS $$ SELECT p_bit = (p_entero <> 0) $$;

CREATE FUNCTION entero_igual_bit(p_entero integer, p_bit boolean)
RETURNS boolean
LANGUAGE sql IMMUTABLE
AS $$ SELECT p_bit = (p_entero <> 0) $$;

CREATE OPERATOR = (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = bit_igual_entero, COMMUTATOR = =);
CREATE OPERATOR = (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = entero_igual_bit, COMMUTATOR = =);

-- ---------------------------------------------------------------- Vistas de reportes (DaoConsultas) --

CREATE VIEW vw_reportes AS
SELECT id, nombremostrar, nombrereporte, ruta, xml, descripcion, stringsql, stringsqlvalores,
       estatus, idmodulo, impimpresora, tipolistado
FROM reporte;

CREATE VIEW vw_reportemodulo AS
SELECT id, nombredescriptivo, estatus
FROM reportemodulo
WHERE estatus <> 0;

CREATE VIEW vw_tipoc AS
SELECT id, nombre, descripcion, minvalue, maxvalue, estatus
FROM tipoc;

CREATE VIEW vw_reporteparametrodetalle AS
SELECT id, idreporte, secuencia, etiqueta, descripcion, idtipoc, dependencia, valuemember, displaymember,
       commandsql, opcional, multiselect, valor, tipodependencia, desistema, estatus
FROM reporteparametrodetalle
WHERE estatus <> 0;

-- ------------------------------------------------------------------------------ Funciones auxiliares --

-- Identificador del trabajador de un marcaje: el IdPersonal cuando es mayor que 0; si no, el trabajador
-- con esa cédula (o, si la cédula indicada es solo un número, el trabajador cuyos dígitos de cédula son
-- ese número).
CREATE FUNCTION idpersonal_marcaje(p_idpersonal integer, p_cedula varchar)
RETURNS integer
LANGUAGE sql STABLE
AS $$
    SELECT CASE WHEN coalesce(p_idpersonal, 0) > 0 THEN p_idpersonal
           ELSE (SELECT p.idpersonal
                 FROM personal p
                 WHERE p.cedula = p_cedula
                    OR (p_cedula ~ '^[0-9]+$'
                        AND ltrim(regexp_replace(p.cedula, '[^0-9]', '', 'g'), '0') = ltrim(p_cedula, '0'))
                 ORDER BY (p.cedula = p_cedula) DESC, p.idpersonal
                 LIMIT 1)
           END
$$;

-- ------------------------------------------------------------------------------------------- Cargos --

-- ListarCargo(@IdCargo): todos los cargos (IdCargo nulo) o el indicado.
CREATE FUNCTION ListarCargo(p_IdCargo integer DEFAULT NULL)
RETURNS TABLE ("IdCargo" integer, "Descripcion" varchar)
LANGUAGE sql STABLE
AS $$
    SELECT c.idcargo, c.descripcion
    FROM cargo c
    WHERE p_IdCargo IS NULL OR c.idcargo = p_IdCargo
    ORDER BY c.descripcion, c.idcargo
$$;

CREATE FUNCTION InsertarCargo(INOUT p_IdCargo integer, p_Descripcion varchar)
LANGUAGE plpgsql
AS $$
BEGIN
    INSERT INTO cargo (descripcion) VALUES (btrim(p_Descripcion)) RETURNING idcargo INTO p_IdCargo;
END
$$;

CREATE FUNCTION ActualizarCargo(INOUT p_IdCargo integer, p_Descripcion varchar)
LANGUAGE plpgsql
AS $$
BEGIN
    UPDATE cargo SET descripcion = btrim(p_Descripcion) WHERE idcargo = p_IdCargo;
END
$$;

-- ----------------------------------------------------------------------------------------- Personal --

-- ListarPersonal([@IdPersonal]): todo el personal o el indicado.
CREATE FUNCTION ListarPersonal(p_IdPersonal integer DEFAULT NULL)
RETURNS TABLE ("IdPersonal" integer, "Cedula" varchar, "Nombres" varchar, "Apellidos" varchar,
               "FechaIngreso" date, "FechaNacimiento" date, "Direccion" varchar, "Telefono" varchar,
               "Celular" varchar, "IndEstatus" integer, "IndUsarCarnet" integer, "Fotografia" bytea,
               "IdCargo" integer, "NumeroCarnet" varchar, "Nacionalidad" integer,
               "IndUsuarioAplicacion" boolean, "MarcajeInterdiario" boolean)
LANGUAGE sql STABLE
AS $$
    SELECT p.idpersonal, p.cedula, p.nombres, p.apellidos, p.fechaingreso, p.fechanacimiento, p.direccion,
           p.telefono, p.celular, p.indestatus, p.indusarcarnet, p.fotografia, p.idcargo, p.numerocarnet,
           p.nacionalidad, p.indusuarioaplicacion, p.marcajeinterdiario
    FROM personal p
    WHERE p_IdPersonal IS NULL OR p.idpersonal = p_IdPersonal
    ORDER BY p.apellidos, p.nombres, p.idpersonal
$$;

-- ListarCarnetEmpleado: personal activo que marca con carnet y tiene número de carnet.
CREATE FUNCTION ListarCarnetEmpleado()
RETURNS TABLE ("IdPersonal" integer, "Cedula" varchar, "Nombres" varchar, "Apellidos" varchar,
               "FechaIngreso" date, "FechaNacimiento" date, "Direccion" varchar, "Telefono" varchar,
               "Celular" varchar, "IndEstatus" integer, "IndUsarCarnet" integer, "NumeroCarnet" varchar,
               "Nacionalidad" integer, "MarcajeInterdiario" boolean)
LANGUAGE sql STABLE
AS $$
    SELECT p.idpersonal, p.cedula, p.nombres, p.apellidos, p.fechaingreso, p.fechanacimiento, p.direccion,
           p.telefono, p.celular, p.indestatus, p.indusarcarnet, p.numerocarnet, p.nacionalidad,
           p.marcajeinterdiario
    FROM personal p
    WHERE p.indestatus = 1 AND p.indusarcarnet = 1 AND coalesce(p.numerocarnet, '') <> ''
    ORDER BY p.idpersonal
$$;

-- ListarPatronesEmpleado: una fila por cada huella registrada del personal activo.
CREATE FUNCTION ListarPatronesEmpleado()
RETURNS TABLE ("IdPersonal" integer, "Cedula" varchar, "Nombres" varchar, "Apellidos" varchar,
               "FechaIngreso" date, "FechaNacimiento" date, "Direccion" varchar, "Telefono" varchar,
               "Celular" varchar, "IndEstatus" integer, "IndUsarCarnet" integer, "Fotografia" bytea,
               "IdPatron" integer, "IdMano" integer, "IdDedo" integer, "Patron" bytea,
               "Nacionalidad" integer, "MarcajeInterdiario" boolean)
LANGUAGE sql STABLE
AS $$
    SELECT p.idpersonal, p.cedula, p.nombres, p.apellidos, p.fechaingreso, p.fechanacimiento, p.direccion,
           p.telefono, p.celular, p.indestatus, p.indusarcarnet, p.fotografia,
           pa.idpatron, pa.idmano, pa.iddedo, pa.patron, p.nacionalidad, p.marcajeinterdiario
    FROM personal p
    JOIN patron pa ON pa.idpersonal = p.idpersonal AND pa.activo AND pa.patron IS NOT NULL
    WHERE p.indestatus = 1
    ORDER BY p.idpersonal, pa.idpatron
$$;

-- InsertarPersonal / ActualizarPersonal: los 17 valores de Personal.Guardar; @IdPersonal vuelve con el
-- identificador del trabajador.
CREATE FUNCTION InsertarPersonal(INOUT p_IdPersonal integer, p_Cedula varchar, p_Nombres varchar,
                                 p_Apellidos varchar, p_FechaIngreso date, p_FechaNacimiento date,
                                 p_Direccion varchar, p_Telefono varchar, p_Celular varchar,
                                 p_IndEstatus integer, p_IndUsarCarnet integer, p_Fotografia bytea,
                                 p_IdCargo integer, p_NumeroCarnet varchar, p_Nacionalidad integer,
                                 p_IndUsuarioAplicacion boolean, p_MarcajeInterdiario boolean)
LANGUAGE plpgsql
AS $$
BEGIN
    INSERT INTO personal (cedula, nombres, apellidos, fechaingreso, fechanacimiento, direccion, telefono,
                          celular, indestatus, indusarcarnet, fotografia, idcargo, numerocarnet, nacionalidad,
                          indusuarioaplicacion, marcajeinterdiario)
    VALUES (btrim(p_Cedula), p_Nombres, p_Apellidos, p_FechaIngreso, p_FechaNacimiento, p_Direccion,
            p_Telefono, p_Celular, coalesce(p_IndEstatus, 1), coalesce(p_IndUsarCarnet, 0), p_Fotografia,
            p_IdCargo, nullif(p_NumeroCarnet, ''), p_Nacionalidad, coalesce(p_IndUsuarioAplicacion, false),
            coalesce(p_MarcajeInterdiario, false))
    RETURNING idpersonal INTO p_IdPersonal;
END
$$;

CREATE FUNCTION ActualizarPersonal(INOUT p_IdPersonal integer, p_Cedula varchar, p_Nombres varchar,
                                   p_Apellidos varchar, p_FechaIngreso date, p_FechaNacimiento date,
                                   p_Direccion varchar, p_Telefono varchar, p_Celular varchar,
                                   p_IndEstatus integer, p_IndUsarCarnet integer, p_Fotografia bytea,
                                   p_IdCargo integer, p_NumeroCarnet varchar, p_Nacionalidad integer,
                                   p_IndUsuarioAplicacion boolean, p_MarcajeInterdiario boolean)
LANGUAGE plpgsql
AS $$
BEGIN
    UPDATE personal
    SET cedula = btrim(p_Cedula), nombres = p_Nombres, apellidos = p_Apellidos,
        fechaingreso = p_FechaIngreso, fechanacimiento = p_FechaNacimiento, direccion = p_Direccion,
        telefono = p_Telefono, celular = p_Celular, indestatus = coalesce(p_IndEstatus, 1),
        indusarcarnet = coalesce(p_IndUsarCarnet, 0), fotografia = p_Fotografia, idcargo = p_IdCargo,
        numerocarnet = nullif(p_NumeroCarnet, ''), nacionalidad = p_Nacionalidad,
        indusuarioaplicacion = coalesce(p_IndUsuarioAplicacion, false),
        marcajeinterdiario = coalesce(p_MarcajeInterdiario, false)
    WHERE idpersonal = p_IdPersonal;
END
$$;

-- BuscarNumeroCarnet(@IdPersonal, @NumeroCarnet): otros trabajadores (distintos de @IdPersonal) con ese carnet.
CREATE FUNCTION BuscarNumeroCarnet(p_IdPersonal integer, p_NumeroCarnet varchar)
RETURNS TABLE ("IdPersonal" integer, "Cedula" varchar, "NumeroCarnet" varchar)
LANGUAGE sql STABLE
AS $$
    SELECT p.idpersonal, p.cedula, p.numerocarnet
    FROM personal p
    WHERE p.numerocarnet = p_NumeroCarnet
      AND (p_IdPersonal IS NULL OR p.idpersonal <> p_IdPersonal)
$$;

-- BuscarCantidadMarcajeDia(@Fecha 'dd/MM/yyyy', @Cedula, @IdPersonal): cantidad de marcajes (entradas más
-- salidas) del trabajador en ese día, en la columna valor.
CREATE FUNCTION BuscarCantidadMarcajeDia(p_Fecha varchar, p_Cedula varchar, p_IdPersonal integer)
RETURNS TABLE (valor integer)
LANGUAGE sql STABLE
AS $$
    WITH d AS (SELECT to_date(p_Fecha, 'DD/MM/YYYY') AS dia,
                      idpersonal_marcaje(p_IdPersonal, p_Cedula) AS idpersonal)
    SELECT (count(*) FILTER (WHERE c.horaentrada >= d.dia AND c.horaentrada < d.dia + 1)
          + count(*) FILTER (WHERE c.horasalida >= d.dia AND c.horasalida < d.dia + 1))::integer
    FROM d
    LEFT JOIN controlacceso c ON c.idpersonal = d.idpersonal
$$;

-- SincronizarPersonal(@BaseDatosOrigen): copia los cargos y el personal de otra base de datos del mismo
-- servidor (por cédula; los cargos por descripción). La conexión usa dblink con host 127.0.0.1, el puerto de
-- este servidor y el rol actual; como el rol no es superusuario, dblink exige una contraseña en la cadena de
-- conexión: se toma de la opción fentaria.dblink_opciones (p. ej. 'password=...'), que el script de arranque
-- fija con ALTER ROLE/DATABASE ... SET. Esas opciones pueden sustituir también host, port o user.
CREATE FUNCTION SincronizarPersonal(p_BaseDatosOrigen varchar)
RETURNS void
LANGUAGE plpgsql
AS $$
DECLARE
    v_conexion text;
BEGIN

    v_conexion := format('host=127.0.0.1 port=%s dbname=%s user=%s',
                         current_setting('port'),
                         '''' || replace(replace(lower(p_BaseDatosOrigen), '\', '\\'), '''', '\''') || '''',
                         current_user)
                  || coalesce(' ' || nullif(current_setting('fentaria.dblink_opciones', true), ''), '');

    CREATE TEMP TABLE IF NOT EXISTS tmp_personal_origen (
        cedula varchar, nombres varchar, apellidos varchar, fechaingreso date, fechanacimiento date,
        direccion varchar, telefono varchar, celular varchar, indestatus integer, indusarcarnet integer,
        fotografia bytea, cargo varchar, numerocarnet varchar, nacionalidad integer,
        marcajeinterdiario boolean
    ) ON COMMIT DROP;
    TRUNCATE tmp_personal_origen;

    INSERT INTO tmp_personal_origen
    SELECT *
    FROM dblink(v_conexion,
                'SELECT p.cedula, p.nombres, p.apellidos, p.fechaingreso, p.fechanacimiento, p.direccion,
                        p.telefono, p.celular, p.indestatus, p.indusarcarnet, p.fotografia, c.descripcion,
                        p.numerocarnet, p.nacionalidad, p.marcajeinterdiario
                 FROM personal p LEFT JOIN cargo c ON c.idcargo = p.idcargo')
         AS t (cedula varchar, nombres varchar, apellidos varchar, fechaingreso date, fechanacimiento date,
               direccion varchar, telefono varchar, celular varchar, indestatus integer, indusarcarnet integer,
               fotografia bytea, cargo varchar, numerocarnet varchar, nacionalidad integer,
               marcajeinterdiario boolean);

    INSERT INTO cargo (descripcion)
    SELECT DISTINCT o.cargo
    FROM tmp_personal_origen o
    WHERE o.cargo IS NOT NULL
      AND NOT EXISTS (SELECT 1 FROM cargo c WHERE upper(c.descripcion) = upper(o.cargo));

    INSERT INTO personal (cedula, nombres, apellidos, fechaingreso, fechanacimiento, direccion, telefono,
                          celular, indestatus, indusarcarnet, fotografia, idcargo, numerocarnet, nacionalidad,
                          marcajeinterdiario)
    SELECT o.cedula, o.nombres, o.apellidos, o.fechaingreso, o.fechanacimiento, o.direccion, o.telefono,
           o.celular, o.indestatus, o.indusarcarnet, o.fotografia,
           (SELECT min(c.idcargo) FROM cargo c WHERE upper(c.descripcion) = upper(o.cargo)),
           o.numerocarnet, o.nacionalidad, coalesce(o.marcajeinterdiario, false)
    FROM tmp_personal_origen o
    ON CONFLICT (cedula) DO UPDATE
    SET nombres = excluded.nombres, apellidos = excluded.apellidos, fechaingreso = excluded.fechaingreso,
        fechanacimiento = excluded.fechanacimiento, direccion = excluded.direccion,
        telefono = excluded.telefono, celular = excluded.celular, indestatus = excluded.indestatus,
        indusarcarnet = excluded.indusarcarnet, fotografia = excluded.fotografia, idcargo = excluded.idcargo,
        numerocarnet = excluded.numerocarnet, nacionalidad = excluded.nacionalidad,
        marcajeinterdiario = excluded.marcajeinterdiario;

    DROP TABLE tmp_personal_origen;
END
$$;

-- ------------------------------------------------------------------------------------------ Patrones --

-- ListarPatron(@IdPersonal, @IdMano, @IdDedo): huellas del trabajador (mano y dedo nulos: todas).
CREATE FUNCTION ListarPatron(p_IdPersonal integer, p_IdMano integer, p_IdDedo integer)
RETURNS TABLE ("IdPersonal" integer, "Cedula" varchar, "IdPatron" integer, "IdMano" integer,
               "IdDedo" integer, "Patron" bytea)
LANGUAGE sql STABLE
AS $$
    SELECT pa.idpersonal, p.cedula, pa.idpatron, pa.idmano, pa.iddedo, pa.patron
    FROM patron pa
    JOIN personal p ON p.idpersonal = pa.idpersonal
    WHERE pa.idpersonal = p_IdPersonal
      AND pa.activo
      AND (p_IdMano IS NULL OR pa.idmano = p_IdMano)
      AND (p_IdDedo IS NULL OR pa.iddedo = p_IdDedo)
    ORDER BY pa.idmano, pa.iddedo, pa.idpatron
$$;

-- InsertarPatron(@IdPersonal, @IdMano, @IdDedo, @Patron, @IdPatron output)
CREATE FUNCTION InsertarPatron(p_IdPersonal integer, p_IdMano integer, p_IdDedo integer, p_Patron bytea,
                               INOUT p_IdPatron integer DEFAULT NULL)
LANGUAGE plpgsql
AS $$
BEGIN
    INSERT INTO patron (idpersonal, idmano, iddedo, patron)
    VALUES (p_IdPersonal, p_IdMano, p_IdDedo, p_Patron)
    RETURNING idpatron INTO p_IdPatron;
END
$$;

CREATE FUNCTION EliminarPatron(p_IdPatron integer)
RETURNS void
LANGUAGE sql
AS $$
    DELETE FROM patron WHERE idpatron = p_IdPatron
$$;

-- ------------------------------------------------------------------------------ Usuarios (Seguridad) --

-- BuscarSeguridad(@IdPersonal, @UserName): por trabajador, por nombre de usuario, o ambos.
CREATE FUNCTION BuscarSeguridad(p_IdPersonal integer, p_UserName varchar)
RETURNS TABLE ("IdSeguridad" integer, "IdPersonal" integer, "UserName" varchar, "Password" varchar,
               "FechaUltimoAcceso" timestamp, "IdRol" integer)
LANGUAGE sql STABLE
AS $$
    SELECT s.idseguridad, s.idpersonal, s.username, s.password, s.fechaultimoacceso, s.idrol
    FROM seguridad s
    WHERE (p_IdPersonal IS NULL OR s.idpersonal = p_IdPersonal)
      AND (p_UserName IS NULL OR s.username = upper(btrim(p_UserName)))
    ORDER BY s.idseguridad
$$;

CREATE FUNCTION ListarSeguridad()
RETURNS TABLE ("IdSeguridad" integer, "IdPersonal" integer, "UserName" varchar, "Password" varchar,
               "FechaUltimoAcceso" timestamp, "IdRol" integer)
LANGUAGE sql STABLE
AS $$
    SELECT s.idseguridad, s.idpersonal, s.username, s.password, s.fechaultimoacceso, s.idrol
    FROM seguridad s
    ORDER BY s.username
$$;

-- InsertarSeguridad / ActualizarSeguridad(@IdPersonal, @UserName, @Password, @IdRol); la actualización
-- identifica al usuario por su nombre de usuario.
CREATE FUNCTION InsertarSeguridad(p_IdPersonal integer, p_UserName varchar, p_Password varchar, p_IdRol integer)
RETURNS void
LANGUAGE sql
AS $$
    INSERT INTO seguridad (idpersonal, username, password, idrol)
    VALUES (p_IdPersonal, upper(btrim(p_UserName)), p_Password, p_IdRol)
$$;

CREATE FUNCTION ActualizarSeguridad(p_IdPersonal integer, p_UserName varchar, p_Password varchar, p_IdRol integer)
RETURNS void
LANGUAGE plpgsql
AS $$
BEGIN
    UPDATE seguridad
    SET idpersonal = p_IdPersonal, password = p_Password, idrol = p_IdRol
    WHERE username = upper(btrim(p_UserName));
END
$$;

CREATE FUNCTION ActualizarUltimoAcceso(p_UserName varchar)
RETURNS void
LANGUAGE sql
AS $$
    UPDATE seguridad SET fechaultimoacceso = localtimestamp WHERE username = upper(btrim(p_UserName))
$$;

-- ------------------------------------------------------------------------ Control de acceso (marcajes) --

-- BuscarUltimoMarcaje: fecha y hora del último marcaje (entrada o salida) de cualquier trabajador.
CREATE FUNCTION BuscarUltimoMarcaje()
RETURNS TABLE ("UltimoMarcaje" timestamp)
LANGUAGE sql STABLE
AS $$
    SELECT max(greatest(c.horaentrada, c.horasalida)) FROM controlacceso c
$$;

-- ListarUltimosMarcajes(@IdPersonal, @Cedula, @Cantidad): los últimos marcajes del trabajador, uno por fila.
CREATE FUNCTION ListarUltimosMarcajes(p_IdPersonal integer, p_Cedula varchar, p_Cantidad integer)
RETURNS TABLE ("Nombre" varchar, "TipoMarcaje" varchar, "Fecha" timestamp)
LANGUAGE sql STABLE
AS $$
    SELECT m.nombre, m.tipo, m.fecha
    FROM (SELECT (p.nombres || ' ' || p.apellidos)::varchar AS nombre, 'ENTRADA'::varchar AS tipo,
                 c.horaentrada AS fecha, c.idcontrolacceso, 0 AS orden
          FROM controlacceso c JOIN personal p ON p.idpersonal = c.idpersonal
          WHERE c.idpersonal = idpersonal_marcaje(p_IdPersonal, p_Cedula)
          UNION ALL
          SELECT (p.nombres || ' ' || p.apellidos)::varchar, 'SALIDA'::varchar, c.horasalida,
                 c.idcontrolacceso, 1
          FROM controlacceso c JOIN personal p ON p.idpersonal = c.idpersonal
          WHERE c.idpersonal = idpersonal_marcaje(p_IdPersonal, p_Cedula) AND c.horasalida IS NOT NULL) m
    ORDER BY m.fecha DESC, m.idcontrolacceso DESC, m.orden DESC
    LIMIT greatest(coalesce(p_Cantidad, 10), 0)
$$;

-- BuscarControlAcceso(@IdPersonal, @Cedula, @Fecha): el último registro (entrada más reciente hasta @Fecha)
-- del trabajador, con su salida si la tiene.
CREATE FUNCTION BuscarControlAcceso(p_IdPersonal integer, p_Cedula varchar, p_Fecha timestamp)
RETURNS TABLE ("IdControlAcceso" bigint, "IdPersonal" integer, "Cedula" varchar, "HoraEntrada" timestamp,
               "IdPatronEntrada" bigint, "FotografiaEntrada" bytea, "HoraSalida" timestamp,
               "UsoCarnet" boolean, "IdZonaHoraria" varchar)
LANGUAGE sql STABLE
AS $$
    SELECT c.idcontrolacceso, c.idpersonal, p.cedula, c.horaentrada, c.idpatronentrada, c.fotografiaentrada,
           c.horasalida, c.usocarnetentrada, c.idzonahorariaentrada
    FROM controlacceso c
    JOIN personal p ON p.idpersonal = c.idpersonal
    WHERE c.idpersonal = idpersonal_marcaje(p_IdPersonal, p_Cedula)
      AND c.horaentrada <= coalesce(p_Fecha, localtimestamp)
    ORDER BY c.horaentrada DESC, c.idcontrolacceso DESC
    LIMIT 1
$$;

-- InsertarControlAcceso(@IdControlAcceso output, @IdPersonal, @Cedula, @Fecha, @IdPatron, @Fotografia,
-- @UsoCarnet, @IdZonaHoraria): registra una ENTRADA.
CREATE FUNCTION InsertarControlAcceso(INOUT p_IdControlAcceso bigint, p_IdPersonal integer, p_Cedula varchar,
                                      p_Fecha timestamp, p_IdPatron bigint, p_Fotografia bytea,
                                      p_UsoCarnet boolean, p_IdZonaHoraria varchar)
LANGUAGE plpgsql
AS $$
DECLARE
    v_idpersonal integer := idpersonal_marcaje(p_IdPersonal, p_Cedula);
BEGIN
    INSERT INTO controlacceso (idpersonal, horaentrada, idpatronentrada, fotografiaentrada, usocarnetentrada,
                               idzonahorariaentrada)
    VALUES (v_idpersonal, coalesce(p_Fecha, localtimestamp), p_IdPatron, p_Fotografia,
            coalesce(p_UsoCarnet, false), p_IdZonaHoraria)
    RETURNING idcontrolacceso INTO p_IdControlAcceso;
END
$$;

-- ActualizarControlAcceso(@IdControlAcceso, @Fecha, @IdPatron, @Fotografia, @UsoCarnet, @IdZonaHoraria):
-- registra la SALIDA de una entrada abierta.
CREATE FUNCTION ActualizarControlAcceso(p_IdControlAcceso bigint, p_Fecha timestamp, p_IdPatron bigint,
                                        p_Fotografia bytea, p_UsoCarnet boolean, p_IdZonaHoraria varchar)
RETURNS void
LANGUAGE plpgsql
AS $$
BEGIN
    UPDATE controlacceso
    SET horasalida = coalesce(p_Fecha, localtimestamp), idpatronsalida = p_IdPatron,
        fotografiasalida = p_Fotografia, usocarnetsalida = coalesce(p_UsoCarnet, false),
        idzonahorariasalida = p_IdZonaHoraria
    WHERE idcontrolacceso = p_IdControlAcceso AND horasalida IS NULL;
END
$$;

-- ------------------------------------------------------------------------------------------ Reportes --

-- dbo.InsertReporte(..., @id output): el último valor que pasa DaoMaestros.Guardar es el Id (0).
CREATE FUNCTION InsertReporte(p_NombreMostrar varchar, p_NombreReporte varchar, p_Ruta varchar, p_Xml text,
                              p_Descripcion varchar, p_StringSql varchar, p_StringSqlValores varchar,
                              p_Estatus integer, p_IdModulo integer, p_ImpImpresora boolean,
                              p_TipoListado boolean, p_Login varchar, p_FechaOperacion timestamp,
                              p_EstacionPc varchar, INOUT p_id integer)
LANGUAGE plpgsql
AS $$
BEGIN
    INSERT INTO reporte (nombremostrar, nombrereporte, ruta, xml, descripcion, stringsql, stringsqlvalores,
                         estatus, idmodulo, impimpresora, tipolistado, login, fechaoperacion, estacionpc)
    VALUES (p_NombreMostrar, p_NombreReporte, p_Ruta, p_Xml, p_Descripcion, p_StringSql, p_StringSqlValores,
            coalesce(p_Estatus, 1), p_IdModulo, coalesce(p_ImpImpresora, false), coalesce(p_TipoListado, false),
            p_Login, coalesce(p_FechaOperacion, localtimestamp), p_EstacionPc)
    RETURNING id INTO p_id;
END
$$;

CREATE FUNCTION UpdateReporte(p_Id integer, p_NombreMostrar varchar, p_NombreReporte varchar, p_Ruta varchar,
                              p_Xml text, p_Descripcion varchar, p_StringSql varchar,
                              p_StringSqlValores varchar, p_Estatus integer, p_IdModulo integer,
                              p_ImpImpresora boolean, p_TipoListado boolean, p_Login varchar,
                              p_FechaOperacion timestamp, p_EstacionPc varchar)
RETURNS void
LANGUAGE plpgsql
AS $$
BEGIN
    UPDATE reporte
    SET nombremostrar = p_NombreMostrar, nombrereporte = p_NombreReporte, ruta = p_Ruta, xml = p_Xml,
        descripcion = p_Descripcion, stringsql = p_StringSql, stringsqlvalores = p_StringSqlValores,
        estatus = coalesce(p_Estatus, 1), idmodulo = p_IdModulo, impimpresora = coalesce(p_ImpImpresora, false),
        tipolistado = coalesce(p_TipoListado, false), login = p_Login,
        fechaoperacion = coalesce(p_FechaOperacion, localtimestamp), estacionpc = p_EstacionPc
    WHERE id = p_Id;
END
$$;

-- nomina.UpdateReporte(@Id, @NombreMostrar, @NombreReporte, @Ruta, @Xml, @StringSql, @Estatus, @Login,
-- @FechaOperacion, @EstacionPc): actualiza los datos básicos y el estatus (DaoMaestros.Eliminar pasa 0).
CREATE FUNCTION nomina.UpdateReporte(p_Id integer, p_NombreMostrar varchar, p_NombreReporte varchar,
                                     p_Ruta varchar, p_Xml text, p_StringSql varchar, p_Estatus integer,
                                     p_Login varchar, p_FechaOperacion timestamp, p_EstacionPc varchar)
RETURNS void
LANGUAGE plpgsql
AS $$
BEGIN
    UPDATE public.reporte
    SET nombremostrar = coalesce(p_NombreMostrar, nombremostrar), nombrereporte = p_NombreReporte,
        ruta = p_Ruta, xml = p_Xml, stringsql = p_StringSql, estatus = coalesce(p_Estatus, 0),
        login = p_Login, fechaoperacion = coalesce(p_FechaOperacion, localtimestamp), estacionpc = p_EstacionPc
    WHERE id = p_Id;
END
$$;

-- dbo.InsertReporteParametroDetalle(@Xml, @IdReporte): sustituye los parámetros del reporte por los del XML.
-- Formato: <ROOT><PARAMETRO .../>...</ROOT>; cada elemento hijo de ROOT es un parámetro y sus campos
-- (Secuencia, Etiqueta, Descripcion, IdTipoC, Dependencia, ValueMember, DisplayMember, CommandSql, Opcional,
-- Multiselect, Valor, TipoDependencia, DeSistema) son atributos o elementos hijos con ese nombre.
CREATE FUNCTION InsertReporteParametroDetalle(p_Xml text, p_IdReporte integer)
RETURNS void
LANGUAGE plpgsql
AS $$
DECLARE
    v_documento xml;
BEGIN
    -- La declaración XML (p. ej. encoding="ISO-8859-15") no aplica a un texto ya decodificado.
    v_documento := xmlparse(document regexp_replace(coalesce(p_Xml, '<ROOT/>'), '^\s*<\?xml[^>]*\?>', ''));

    DELETE FROM reporteparametrodetalle WHERE idreporte = p_IdReporte;

    INSERT INTO reporteparametrodetalle (idreporte, secuencia, etiqueta, descripcion, idtipoc, dependencia,
                                         valuemember, displaymember, commandsql, opcional, multiselect, valor,
                                         tipodependencia, desistema)
    SELECT p_IdReporte,
           coalesce(nullif(x.secuencia, '')::integer, (x.orden - 1)::integer),
           nullif(x.etiqueta, ''),
           nullif(x.descripcion, ''),
           coalesce(nullif(x.idtipoc, '')::integer, 4),
           nullif(x.dependencia, ''),
           nullif(x.valuemember, ''),
           nullif(x.displaymember, ''),
           nullif(x.commandsql, ''),
           coalesce(nullif(x.opcional, '')::boolean, false),
           coalesce(nullif(x.multiselect, '')::boolean, false),
           nullif(x.valor, ''),
           nullif(x.tipodependencia, ''),
           coalesce(nullif(x.desistema, '')::boolean, false)
    FROM XMLTABLE('/ROOT/*' PASSING v_documento
         COLUMNS orden           FOR ORDINALITY,
                 secuencia       text PATH 'string(@Secuencia | Secuencia)',
                 etiqueta        text PATH 'string(@Etiqueta | Etiqueta)',
                 descripcion     text PATH 'string(@Descripcion | Descripcion)',
                 idtipoc         text PATH 'string(@IdTipoC | IdTipoC)',
                 dependencia     text PATH 'string(@Dependencia | Dependencia)',
                 valuemember     text PATH 'string(@ValueMember | ValueMember)',
                 displaymember   text PATH 'string(@DisplayMember | DisplayMember)',
                 commandsql      text PATH 'string(@CommandSql | CommandSql)',
                 opcional        text PATH 'string(@Opcional | Opcional)',
                 multiselect     text PATH 'string(@Multiselect | Multiselect)',
                 valor           text PATH 'string(@Valor | Valor)',
                 tipodependencia text PATH 'string(@TipoDependencia | TipoDependencia)',
                 desistema       text PATH 'string(@DeSistema | DeSistema)') AS x;
END
$$;

-- dbo.ListarFuncionesReporte: las funciones de reporte registradas que existen en la base de datos.
CREATE FUNCTION ListarFuncionesReporte()
RETURNS TABLE ("ObjectName" varchar)
LANGUAGE sql STABLE
AS $$
    SELECT f.nombre
    FROM funcionreporte f
    WHERE EXISTS (SELECT 1 FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace
                  WHERE n.nspname = 'public' AND p.proname = lower(f.nombre))
    ORDER BY f.nombre
$$;

-- dbo.ListarParametrosFunciones(@Funcion): parámetros de entrada de la función, en orden, con su nombre
-- (@Nombre) y su tipo con el nombre de SQL Server.
CREATE FUNCTION ListarParametrosFunciones(p_Funcion varchar)
RETURNS TABLE ("ParameterName" varchar, "ParameterDataType" varchar, "ParameterOrder" integer)
LANGUAGE sql STABLE
AS $$
    SELECT ('@' || regexp_replace(coalesce(a.nombre, 'p' || a.orden), '^p_', ''))::varchar,
           (CASE a.tipo
                WHEN 'int4'::regtype THEN 'int'
                WHEN 'int2'::regtype THEN 'smallint'
                WHEN 'int8'::regtype THEN 'bigint'
                WHEN 'numeric'::regtype THEN 'decimal'
                WHEN 'bool'::regtype THEN 'bit'
                WHEN 'timestamp'::regtype THEN 'datetime'
                WHEN 'date'::regtype THEN 'date'
                WHEN 'bytea'::regtype THEN 'varbinary'
                WHEN 'float8'::regtype THEN 'float'
                WHEN 'float4'::regtype THEN 'real'
                ELSE 'nvarchar'
            END)::varchar,
           a.orden::integer
    FROM pg_proc p
    JOIN pg_namespace n ON n.oid = p.pronamespace
    CROSS JOIN LATERAL (
        SELECT t.orden,
               t.tipo,
               (p.proargnames)[t.orden] AS nombre
        FROM unnest(coalesce(p.proallargtypes, p.proargtypes::oid[])) WITH ORDINALITY AS t (tipo, orden)
    ) a
    WHERE n.nspname = 'public'
      AND p.proname = lower(regexp_replace(btrim(p_Funcion), '^(\[?dbo\]?\.)', '', 'i'))
      AND coalesce((p.proargmodes)[a.orden], 'i') IN ('i', 'b')
    ORDER BY a.orden
$$;

-- Reporte de marcajes: una fila por entrada (con su salida) de los trabajadores en el rango de fechas.
-- @Id es la cédula (solo dígitos) del trabajador, como la escribe frmReportes; 0 para todos. Sin argumentos
-- (frmReporteador ejecuta StringSqlValores al diseñar) devuelve todos los marcajes.
CREATE FUNCTION ReporteMarcajes("Id" bigint DEFAULT 0, "FechaDesde" timestamp DEFAULT NULL,
                                "FechaHasta" timestamp DEFAULT NULL)
RETURNS TABLE ("Cedula" varchar, "Nombres" varchar, "Apellidos" varchar, "Cargo" varchar, "Fecha" date,
               "HoraEntrada" timestamp, "HoraSalida" timestamp, "HorasTrabajadas" numeric,
               "TipoMarcaje" varchar)
LANGUAGE sql STABLE
AS $$
    SELECT p.cedula, p.nombres, p.apellidos, c.descripcion, c2.horaentrada::date, c2.horaentrada, c2.horasalida,
           round((extract(epoch FROM (c2.horasalida - c2.horaentrada)) / 3600.0)::numeric, 2),
           (CASE WHEN c2.usocarnetentrada THEN 'CARNET' ELSE 'HUELLA' END)::varchar
    FROM controlacceso c2
    JOIN personal p ON p.idpersonal = c2.idpersonal
    LEFT JOIN cargo c ON c.idcargo = p.idcargo
    WHERE (coalesce($1, 0) = 0
           OR ltrim(regexp_replace(p.cedula, '[^0-9]', '', 'g'), '0') = $1::text)
      AND c2.horaentrada >= coalesce($2, '-infinity'::timestamp)::date
      AND c2.horaentrada < coalesce($3::date + 1, 'infinity'::timestamp)
    ORDER BY p.apellidos, p.nombres, c2.horaentrada
$$;
