#!/usr/bin/env bash
# SQL Server's replacement: installs MariaDB from Debian's packages when it is missing, starts it on
# 127.0.0.1 in MSSQL mode (or reuses one that answers), and sets up the login user of
# Script/DataBase.dat, the company databases company_a and company_b with the schema of
# VelveRex.DataAccess, and in each the stand-ins of SQL Server's system objects that VelveRex
# calls. Safe to run twice.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
if ! command -v mariadbd >/dev/null; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mariadb-server
fi
if ! mariadb-admin ping >/dev/null 2>&1; then
    mkdir -p /run/mysqld
    chown mysql:mysql /run/mysqld
    (mariadbd --user=mysql --bind-address=127.0.0.1 --sql-mode=MSSQL >/tmp/mariadbd.log 2>&1 &)
    for i in $(seq 30); do mariadb-admin ping >/dev/null 2>&1 && break; sleep 1; done
fi
mariadb -e "set global sql_mode = 'MSSQL';
    create user if not exists velverex identified by 'velverex';"
for db in company_a company_b; do
    mariadb -e "create database if not exists $db; grant all on $db.* to velverex;"
    mariadb "$db" < "$root/VelveRex.DataAccess/Schema.sql"
    mariadb "$db" <<'SQL'
create or replace procedure sp_tables()
    select database() as TABLE_QUALIFIER, table_name as TABLE_NAME, table_type as TABLE_TYPE
    from information_schema.tables where table_schema = database();
create or replace procedure sp_sproc_columns_90(procedure_name varchar(128))
    select COLUMN_NAME, TYPE_NAME from (
        select 0 as ORDINAL, '@RETURN_VALUE' as COLUMN_NAME, 'int' as TYPE_NAME
        union all
        select ordinal_position, '@' || parameter_name, data_type from information_schema.parameters
        where specific_schema = database() and specific_name = procedure_name and routine_type = 'PROCEDURE'
    ) columns order by ORDINAL;
create or replace function SCOPE_IDENTITY() returns bigint no sql return last_insert_id();
SQL
done
