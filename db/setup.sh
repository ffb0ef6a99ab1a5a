#!/bin/bash
# Database setup for SNet: starts MariaDB when it is not running, gives the local root the password that
# src/Logic.cs uses for TCP logins, then loads db/schema.sql and the sample db/sample.sql (replacing the
# tables they name). Run as root; installs nothing.
set -e
cd "$(dirname "$0")"
if ! mysqladmin ping > /dev/null 2>&1; then
    (mysqld_safe > /dev/null 2>&1 &)
    for i in $(seq 60); do
        mysqladmin ping > /dev/null 2>&1 && break
        sleep 1
    done
fi
mariadb -e "ALTER USER root@localhost IDENTIFIED VIA unix_socket OR mysql_native_password USING PASSWORD('YOUR_DB_PASSWORD')"
mariadb < schema.sql
mariadb < sample.sql
echo "Databases fyp and pathwayapi are loaded."
