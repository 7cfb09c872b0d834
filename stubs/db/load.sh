#!/usr/bin/env bash
# Starts MariaDB when it is not running, makes the database fi and its user, and loads every table file here.
set -euo pipefail
cd "$(dirname "$0")"
# the given SQL names tables in any case (TFIAA02, tacacT6), as the original database allows
cnf=/etc/mysql/mariadb.conf.d/90-fi.cnf
if [ ! -e "$cnf" ]; then
  printf '[mysqld]\nlower_case_table_names=1\n' > "$cnf"
  mysqladmin ping >/dev/null 2>&1 && service mariadb restart >/dev/null
fi
if ! mysqladmin ping >/dev/null 2>&1; then
  service mariadb start >/dev/null
  for i in $(seq 30); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
fi
mysql -e "create database if not exists fi character set utf8mb4;
create user if not exists 'fi'@'127.0.0.1' identified by 'fi';
create user if not exists 'fi'@'localhost' identified by 'fi';
grant all on fi.* to 'fi'@'127.0.0.1';
grant all on fi.* to 'fi'@'localhost';"
for f in *.sql; do
  if [ -e "$f" ]; then mysql --default-character-set=utf8mb4 fi < "$f"; fi
done
