-- Tables of the ASP.NET providers in src/JallaRel.PostgreSql/PostgreSql/Web/Providers.
-- Re-runnable: every table is created only when missing.
-- Guids are sent as PgSqlType.Bit BitArrays, so Guid columns are bit(128); the personalization
-- provider sends its user id as text.

CREATE TABLE IF NOT EXISTS aspnet_users (
  userid bit(128) PRIMARY KEY,
  applicationname varchar(255) NOT NULL,
  username varchar(255) NOT NULL,
  lastactivitydate timestamp NOT NULL,
  isanonymous boolean NOT NULL DEFAULT FALSE
);

CREATE TABLE IF NOT EXISTS aspnet_membership (
  userid bit(128) PRIMARY KEY,
  email varchar(255),
  password text NOT NULL,
  passwordformat integer NOT NULL,
  passwordsalt text NOT NULL,
  passwordquestion varchar(255),
  passwordanswer text,
  isapproved boolean NOT NULL,
  islockedout boolean NOT NULL,
  createdate timestamp NOT NULL,
  lastlogindate timestamp NOT NULL,
  lastpasswordchangeddate timestamp NOT NULL,
  lastlockoutdate timestamp NOT NULL,
  failedpasswordattemptcount integer NOT NULL,
  failedpasswordattemptwindowstart timestamp NOT NULL,
  failedpasswordanswerattemptcount integer NOT NULL,
  failedpasswordanswerattemptwindowstart timestamp NOT NULL,
  comment text
);

CREATE TABLE IF NOT EXISTS aspnet_roles (
  roleid bit(128) PRIMARY KEY,
  applicationname varchar(255) NOT NULL,
  rolename varchar(255) NOT NULL
);

CREATE TABLE IF NOT EXISTS aspnet_usersinroles (
  userid bit(128) NOT NULL,
  roleid bit(128) NOT NULL,
  PRIMARY KEY (userid, roleid)
);

-- names and string values are UTF-16 bytes, sent as bytea
CREATE TABLE IF NOT EXISTS aspnet_profiles (
  userid bit(128) PRIMARY KEY,
  propertynames bytea NOT NULL,
  propertyvaluesstring bytea,
  propertyvaluesbinary bytea,
  lastupdateddate timestamp NOT NULL
);

-- a null userid is the shared layout of a path
CREATE TABLE IF NOT EXISTS aspnet_personalization (
  userid varchar(36),
  path varchar(1024) NOT NULL,
  applicationname varchar(255) NOT NULL,
  personalizationblob bytea
);

-- sessionitems holds the Base64 text of the items, sent as text
CREATE TABLE IF NOT EXISTS aspnet_sessions (
  sessionid varchar(80) NOT NULL,
  applicationname varchar(255) NOT NULL,
  created timestamp NOT NULL,
  expires timestamp NOT NULL,
  lockdate timestamp NOT NULL,
  lockid integer NOT NULL,
  timeout integer NOT NULL,
  locked boolean NOT NULL,
  sessionitems text,
  flags integer NOT NULL,
  PRIMARY KEY (sessionid, applicationname)
);

-- adjacency list: the root row has no parent
CREATE TABLE IF NOT EXISTS aspnet_sitemap (
  nodeid serial PRIMARY KEY,
  applicationname varchar(255) NOT NULL,
  url varchar(1024),
  name varchar(255) NOT NULL,
  description varchar(1024),
  roles varchar(1024),
  parentnodeid integer
);

CREATE TABLE IF NOT EXISTS aspnet_webevent_events (
  eventid char(32) PRIMARY KEY,
  eventtimeutc timestamp NOT NULL,
  eventtime timestamp NOT NULL,
  eventtype varchar(256) NOT NULL,
  eventsequence numeric(19,0) NOT NULL,
  eventoccurrence numeric(19,0) NOT NULL,
  eventcode integer NOT NULL,
  eventdetailcode integer NOT NULL,
  message varchar(1024),
  applicationpath varchar(256),
  applicationvirtualpath varchar(256),
  machinename varchar(256) NOT NULL,
  requesturl varchar(1024),
  exceptiontype varchar(256),
  details text
);
