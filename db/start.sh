#!/usr/bin/env bash
# Uruchamia MariaDB na tej maszynie (127.0.0.1:3306, sql_mode '') i wczytuje od nowa schemat db/akt3.sql.
set -e
cd "$(dirname "$0")"
DANE=${AKT3_DANE:-/tmp/akt3-mariadb}
GNIAZDO="$DANE/mysqld.sock"
if ! mariadb-admin --no-defaults --socket="$GNIAZDO" ping >/dev/null 2>&1; then
  [ -d "$DANE/mysql" ] || mariadb-install-db --no-defaults --user=root --datadir="$DANE" >/dev/null
  mariadbd --no-defaults --user=root --datadir="$DANE" --socket="$GNIAZDO" --pid-file="$DANE/mysqld.pid" \
    --bind-address=127.0.0.1 --port=3306 --skip-name-resolve --sql-mode='' \
    --character-set-server=utf8mb4 >"$DANE/mariadb.log" 2>&1 &
  for i in $(seq 60); do
    mariadb-admin --no-defaults --socket="$GNIAZDO" ping >/dev/null 2>&1 && break
    sleep 1
  done
fi
mariadb --no-defaults --socket="$GNIAZDO" -uroot < akt3.sql
echo "MariaDB działa, schemat akt3 wczytany."
