#!/bin/bash
# Stand-in for the module's SQL Server: starts a private MariaDB server on 127.0.0.1:3307 (data
# folder run/mariadb) unless it runs already, and creates the database cashbook, its user and
# stubs/CashBook.mariadb.sql's table and procedures.
set -e
top=$(cd "$(dirname "$0")/.." && pwd)
data="$top/run/mariadb"
port=3307
client=(mariadb --socket="$data/sock" --user=root)
if ! "${client[@]}" -e "SELECT 1" >/dev/null 2>&1; then
    if [ ! -d "$data/mysql" ]; then
        mkdir -p "$data"
        mariadb-install-db --user=root --datadir="$data" >"$data.install.log" 2>&1
    fi
    mariadbd --user=root --datadir="$data" --socket="$data/sock" --port="$port" \
        --bind-address=127.0.0.1 --pid-file="$data/pid" >"$data.log" 2>&1 &
    for _ in $(seq 60); do "${client[@]}" -e "SELECT 1" >/dev/null 2>&1 && break; sleep 1; done
fi
"${client[@]}" <<SQL
CREATE DATABASE IF NOT EXISTS cashbook;
CREATE USER IF NOT EXISTS 'cashbook'@'127.0.0.1' IDENTIFIED BY 'cashbook';
GRANT ALL ON cashbook.* TO 'cashbook'@'127.0.0.1';
SQL
"${client[@]}" cashbook <"$top/stubs/CashBook.mariadb.sql"
echo "MariaDB stand-in: 127.0.0.1:$port, database cashbook"
