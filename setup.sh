#!/usr/bin/env bash
# One setup step for test.sh and start.sh: installs what is missing, starts MariaDB and an snmpd on
# 127.0.0.1, and (re)loads the database from db/schema.sql and db/seed.sql.
set -euo pipefail
cd "$(dirname "$0")"

packages="mono-devel xvfb xauth fonts-wqy-microhei mariadb-server snmpd snmp locales"
missing=""
for p in $packages; do
    dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y $missing
fi

# The program runs in zh_CN.UTF-8: without it, typing Chinese kills Mono's X11 keyboard input.
if ! locale -a 2>/dev/null | grep -i '^zh_CN\.utf-\?8$' >/dev/null; then
    localedef -i zh_CN -f UTF-8 zh_CN.UTF-8
fi

if ! mysqladmin ping >/dev/null 2>&1; then
    service mariadb start >/dev/null 2>&1 || (mysqld_safe >/dev/null 2>&1 &)
    for i in $(seq 1 60); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
fi

mysql <<'SQL'
DROP DATABASE IF EXISTS lorviro;
CREATE DATABASE lorviro CHARACTER SET utf8mb4 COLLATE utf8mb4_bin;
CREATE USER IF NOT EXISTS 'lorviro'@'localhost' IDENTIFIED BY 'lorviro';
CREATE USER IF NOT EXISTS 'lorviro'@'127.0.0.1' IDENTIFIED BY 'lorviro';
GRANT ALL ON lorviro.* TO 'lorviro'@'localhost';
GRANT ALL ON lorviro.* TO 'lorviro'@'127.0.0.1';
SQL
mysql --default-character-set=utf8mb4 lorviro < db/schema.sql
mysql --default-character-set=utf8mb4 lorviro < db/seed.sql

# The managed servers' SNMP agent: an snmpd on 127.0.0.1 with the repo's config only.
if ! pgrep -f "snmpd.*db/snmpd.conf" >/dev/null; then
    service snmpd stop >/dev/null 2>&1 || true
    pkill -x snmpd >/dev/null 2>&1 || true
    sleep 1
    snmpd -Lo -C -c "$PWD/db/snmpd.conf" udp:127.0.0.1:161 >/dev/null 2>&1
fi
