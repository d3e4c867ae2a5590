#!/usr/bin/env bash
# Sets up the billing database on the local MariaDB, as root over the unix socket:
# user telsalia/telsalia (127.0.0.1 and localhost) with ALL on the databases telsalia%,
# then drops and creates the database (default telsalia_bill) and loads 005_MySQLDAL/schema.sql.
# Usage: bash setup-db.sh [dbname]
set -e
cd "$(dirname "$0")"
db="${1:-telsalia_bill}"
case "$db" in
    *[!A-Za-z0-9_]*|'') echo "bad database name: $db" >&2; exit 1 ;;
esac

mysql <<SQL
CREATE USER IF NOT EXISTS 'telsalia'@'127.0.0.1' IDENTIFIED BY 'telsalia';
CREATE USER IF NOT EXISTS 'telsalia'@'localhost' IDENTIFIED BY 'telsalia';
GRANT ALL PRIVILEGES ON \`telsalia%\`.* TO 'telsalia'@'127.0.0.1';
GRANT ALL PRIVILEGES ON \`telsalia%\`.* TO 'telsalia'@'localhost';
DROP DATABASE IF EXISTS \`$db\`;
CREATE DATABASE \`$db\` CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
SQL
mysql --default-character-set=utf8mb4 "$db" < 005_MySQLDAL/schema.sql
echo "database $db ready"
