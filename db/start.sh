#!/bin/sh
# Stand-in for SQL Server over PostgreSQL: starts a PostgreSQL 15 cluster in a temporary folder on a free
# local port, loads the schema (db/*.sql) and writes CYVETODb.config.xml into the program's output folder.
# Usage: db/start.sh [output folder ...]   (default: program/bin/Debug/net48; the settings go into each one)
# Prints the port on stdout; stop with: pg_ctl -D <folder>/data stop (the folder is reported on stderr).
set -e
DB_DIR=$(cd "$(dirname "$0")" && pwd)
[ $# -gt 0 ] || set -- "$DB_DIR/../program/bin/Debug/net48"
PG_BIN=${PG_BIN:-/usr/lib/postgresql/15/bin}
DB_NAME=cyveto

WORK=$(mktemp -d /tmp/cyveto-pg.XXXXXX)
chmod 755 "$WORK"
if [ "$(id -u)" = 0 ]; then
    chown postgres: "$WORK"
    AS_PG="runuser -u postgres --"
else
    AS_PG=""
fi
PORT=$(python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])' 2>/dev/null ||
    echo $((20000 + $$ % 20000)))

$AS_PG "$PG_BIN/initdb" -D "$WORK/data" -U postgres --auth=trust -E UTF8 --locale=C.UTF-8 >"$WORK/initdb.log" 2>&1
$AS_PG "$PG_BIN/pg_ctl" -D "$WORK/data" -l "$WORK/postgres.log" -w \
    -o "-c listen_addresses=127.0.0.1 -p $PORT -k $WORK" start >/dev/null
trap '$AS_PG "$PG_BIN/pg_ctl" -D "$WORK/data" -m fast stop >/dev/null; echo "db/start.sh failed, see $WORK" >&2' EXIT

"$PG_BIN/psql" -h 127.0.0.1 -p "$PORT" -U postgres -q -v ON_ERROR_STOP=1 -c "create database $DB_NAME" postgres
for f in "$DB_DIR"/[0-9]*.sql; do
    "$PG_BIN/psql" -h 127.0.0.1 -p "$PORT" -U postgres -q -v ON_ERROR_STOP=1 -f "$f" "$DB_NAME" >/dev/null
done

# názvy ze schématu: PostgreSQL vrací sloupce malými písmeny, poskytovatel jim podle této tabulky vrátí tvar, v jakém
# je zná kód (cUzivatel_id, kodAgendy ...); zdroj je tabulka, pohled, typ či funkce (malými písmeny), v jejíž definici
# (do prvního ";") název stojí, '' mimo definice; poradi je pořadí výskytu
sed -e 's/--.*$//' -e "s/'[^']*'//g" "$DB_DIR"/[0-9]*.sql | grep -oE '[A-Za-z_][A-Za-z0-9_$]*|;' | awk '
    { t = $0; l = tolower(t) }
    t == ";" { zdroj = ""; stav = 0; next }
    stav == 2 && l !~ /^(if|not|exists|only|dbo|public)$/ { zdroj = l; stav = 0; next }
    stav == 1 && l ~ /^(table|view|type|function)$/ { stav = 2; next }
    l ~ /^(create|alter)$/ { stav = 1 }
    stav == 1 && l !~ /^(create|alter|or|replace|materialized|temporary|temp)$/ { stav = 0 }
    zdroj != "" || t ~ /[A-Z]/ { print zdroj "\t" t "\t" NR }' |
    (echo "create table dbo.nazvy (zdroj varchar, nazev varchar, poradi int); copy dbo.nazvy from stdin;"; cat; echo '\.') |
    "$PG_BIN/psql" -h 127.0.0.1 -p "$PORT" -U postgres -q -v ON_ERROR_STOP=1 "$DB_NAME" >/dev/null

for OUT_DIR in "$@"; do
    mkdir -p "$OUT_DIR"
    cat > "$OUT_DIR/CYVETODb.config.xml" <<EOF
<?xml version="1.0" encoding="utf-8"?>
<ArrayOfCYVETODataProviderConnectionParams xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xmlns:xsd="http://www.w3.org/2001/XMLSchema">
  <CYVETODataProviderConnectionParams Alias="CYVETO">
    <DBServerName>127.0.0.1,$PORT</DBServerName>
    <DBName>$DB_NAME</DBName>
    <UserName>postgres</UserName>
    <CYVETODataProviderType>PostgreSQL</CYVETODataProviderType>
    <UseWindowsAuthentication>false</UseWindowsAuthentication>
    <RequestTimeoutInSec>1200</RequestTimeoutInSec>
    <ConnectionTimeoutInSec>60</ConnectionTimeoutInSec>
    <ConnectionLifeTimeInSec>0</ConnectionLifeTimeInSec>
    <MinSqlConnPoolSize>0</MinSqlConnPoolSize>
    <MaxSqlConnPoolSize>100</MaxSqlConnPoolSize>
    <ConnectionReset>true</ConnectionReset>
    <DBDataProviderName>CYVETODataProvider</DBDataProviderName>
    <StateServer>false</StateServer>
    <UseForNonLoggedUsers>true</UseForNonLoggedUsers>
  </CYVETODataProviderConnectionParams>
</ArrayOfCYVETODataProviderConnectionParams>
EOF
done

trap - EXIT
echo "PostgreSQL: folder $WORK, port $PORT, database $DB_NAME; settings CYVETODb.config.xml in: $*" >&2
echo "stop: ${AS_PG:+$AS_PG }$PG_BIN/pg_ctl -D $WORK/data stop" >&2
echo "$PORT"
