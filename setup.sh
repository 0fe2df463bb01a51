#!/usr/bin/env bash
# Prepares this Debian machine for the build, the tests and the program, as root: installs what is
# missing, starts MariaDB with the test database and user, and starts the printer stand-in.
set -e
cd "$(dirname "$0")"
packages="mono-complete xvfb mariadb-server cups printer-driver-cups-pdf poppler-utils"
missing=""
for p in $packages; do dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"; done
if [ -n "$missing" ]; then
  apt-get update -q
  DEBIAN_FRONTEND=noninteractive apt-get install -y -q $missing
fi

# MariaDB: no systemd here, so it is started in the background.
if ! mysqladmin ping >/dev/null 2>&1; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  (mysqld_safe >/dev/null 2>&1 &)
  for i in $(seq 1 60); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
fi
mysql -e "CREATE USER IF NOT EXISTS 'tallavia'@'%' IDENTIFIED BY 'tallavia';
  CREATE USER IF NOT EXISTS 'tallavia'@'localhost' IDENTIFIED BY 'tallavia';
  GRANT ALL PRIVILEGES ON \`tallavia%\`.* TO 'tallavia'@'%';
  GRANT ALL PRIVILEGES ON \`tallavia%\`.* TO 'tallavia'@'localhost';
  CREATE DATABASE IF NOT EXISTS tallavia_test;"

bash stubs/printer.sh
