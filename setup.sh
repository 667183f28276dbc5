#!/usr/bin/env bash
# Installs what is missing (Mono, MariaDB), starts MariaDB with the schema loaded, and starts the
# vendor stand-in unless it already answers. Safe to run twice.
set -e
cd "$(dirname "$0")"
packages="mono-devel libmono-system-servicemodel-web4.0-cil libmono-system-web-extensions4.0-cil mariadb-server"
if ! dpkg -s $packages > /dev/null 2>&1; then
  apt-get update
  apt-get install -y $packages
fi
service mariadb start
mariadb -e "CREATE DATABASE IF NOT EXISTS daldabex;
  CREATE USER IF NOT EXISTS 'daldabex'@'127.0.0.1' IDENTIFIED BY 'daldabex';
  GRANT ALL ON daldabex.* TO 'daldabex'@'127.0.0.1';"
mariadb daldabex < src/schema.sql
if ! curl -s -o /dev/null http://127.0.0.1:8090/; then
  nohup python3 stubs/vendors.py > /tmp/vendors.log 2>&1 &
fi
