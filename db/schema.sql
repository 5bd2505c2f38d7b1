-- Schema of the project list page (PostgreSQL). Identifiers unquoted, named as the GeneXus attributes.

CREATE TABLE Cliente (
   ClieId      bigint       NOT NULL PRIMARY KEY,
   ClieNom     varchar(100) NOT NULL
);

CREATE TABLE Area (
   AreId       bigint       NOT NULL PRIMARY KEY,
   AreNom      varchar(100) NOT NULL
);

CREATE TABLE Usuario (
   UseCod      varchar(20)  NOT NULL PRIMARY KEY,
   UseNom      varchar(60)  NOT NULL,
   UseApePat   varchar(60)  NOT NULL,
   UseNomC     varchar(150) NOT NULL
);

CREATE TABLE Proyecto (
   ProyId            varchar(20)   NOT NULL PRIMARY KEY,
   ProyNom           varchar(200)  NOT NULL,
   ProyDes           varchar(1000),
   ProyTipo          varchar(1),
   ProyTipoAreaGraf  varchar(3),
   ProyEstado        varchar(1),
   ProyEstReg        varchar(1),
   ProyPrioridad     smallint,
   ProyAvance        smallint,
   ProyFchSol        date,
   ProyFchFin        date,
   ProyFchRep        date,
   ProyHorTot        numeric(10,2),
   ProyPerTot        smallint,
   ProySolPor        varchar(150),
   ProyClieId        bigint        REFERENCES Cliente (ClieId),
   ProyAreSolId      bigint        REFERENCES Area (AreId),
   ProyResponsable   varchar(20)   REFERENCES Usuario (UseCod)
);

-- Chart data of the dashboard: one row per project, month, division and state.
CREATE TABLE GrafDatos (
   GDatId      serial       NOT NULL PRIMARY KEY,
   GProyId     varchar(20)  NOT NULL REFERENCES Proyecto (ProyId),
   GMesId      bigint       NOT NULL,
   GDivId      varchar(3),
   GEstId      varchar(1)
);

CREATE TABLE ProyectoEquipo (
   ProyId        varchar(20)   NOT NULL REFERENCES Proyecto (ProyId),
   UseCod        varchar(20)   NOT NULL REFERENCES Usuario (UseCod),
   ProyEquHoras  numeric(10,2) NOT NULL DEFAULT 0,
   PRIMARY KEY (ProyId, UseCod)
);

CREATE TABLE UsuarioAccion (
   UseCod      varchar(20)  NOT NULL REFERENCES Usuario (UseCod),
   AccCod      varchar(20)  NOT NULL,
   PRIMARY KEY (UseCod, AccCod)
);

CREATE TABLE Auditoria (
   AudId       serial        NOT NULL PRIMARY KEY,
   AudUseCod   varchar(20)   NOT NULL,
   AudUseNom   varchar(150)  NOT NULL,
   AudPgmNom   varchar(100)  NOT NULL,
   AudPgmDes   varchar(200)  NOT NULL,
   AudTexto    varchar(1000) NOT NULL,
   AudFchHor   timestamp     NOT NULL
);
