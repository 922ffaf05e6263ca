-- GarveVel database in PostgreSQL: stands in for the program's SQL Server databases
-- (DRARARO_TOPO_PLANS / KGA_TOPO_PLANS = main DB, DRARARO_TOPO_FILES / KGA_TOPO_FILES = files DB,
-- the restored Formular DB), all in the one PostgreSQL database that db/up.sh creates.
-- This file: extensions, schemas, database settings and the login role.
-- Loaded as a superuser: psql -v ON_ERROR_STOP=1 -d garvevel -f 00_setup.sql

create extension if not exists postgis with schema public;
create extension if not exists citext with schema public;

-- The SQL Server schemas (unquoted names, so folded to lower case).
create schema main;
create schema classif;
create schema admin;
create schema geo;
create schema dbo;

-- dd.MM.yyyy date strings (SET DATEFORMAT dmy) and unqualified dbo routines.
do $$
begin
  execute format('alter database %I set datestyle = %L', current_database(), 'ISO, DMY');
  execute format('alter database %I set search_path = dbo, main, classif, admin, geo, public',
                 current_database());
end $$;
set datestyle = 'ISO, DMY';
set search_path = dbo, main, classif, admin, geo, public;

-- The app's login (App.config): a PostgreSQL role that logs in on localhost (trust auth).
-- Roles are cluster-wide, so they are created only when missing.
do $$
begin
  if not exists (select 1 from pg_roles where rolname = 'garvevel') then
    create role garvevel login;
  end if;
end $$;

grant usage on schema main, classif, admin, geo, dbo, public to garvevel;
alter default privileges in schema main, classif, admin, geo, dbo
  grant select, insert, update, delete on tables to garvevel;
alter default privileges in schema main, classif, admin, geo, dbo
  grant usage, select, update on sequences to garvevel;
alter default privileges in schema main, classif, admin, geo, dbo
  grant execute on functions to garvevel;
