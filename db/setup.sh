#!/usr/bin/env bash
# Sets up the project's MariaDB on this machine: installs mariadb-server when it is missing, starts it with
# lower_case_table_names=1 when it is not running or runs without it, creates the database dormevo and its
# user, and loads src/DormeVo.sql afresh. It can run again at any time.
set -euo pipefail
cd "$(dirname "$0")/.."

if ! command -v mysqld_safe >/dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mariadb-server
fi

if [ "$(mysql -uroot -N -e 'select @@lower_case_table_names' 2>/dev/null)" != "1" ]; then
    if mysqladmin -uroot ping >/dev/null 2>&1; then
        mysqladmin -uroot shutdown
    fi
    mkdir -p /run/mysqld
    chown mysql:mysql /run/mysqld
    nohup mysqld_safe --user=mysql --lower-case-table-names=1 --character-set-server=utf8mb4 \
        --bind-address=127.0.0.1 >/tmp/dormevo-mariadb.log 2>&1 &
    for i in $(seq 1 60); do
        mysql -uroot -e 'select 1' >/dev/null 2>&1 && break
        sleep 1
    done
fi

mysql -uroot <<'SQL'
DROP DATABASE IF EXISTS dormevo;
CREATE DATABASE dormevo DEFAULT CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'dormevo'@'localhost' IDENTIFIED BY 'dormevo';
CREATE USER IF NOT EXISTS 'dormevo'@'127.0.0.1' IDENTIFIED BY 'dormevo';
GRANT ALL PRIVILEGES ON dormevo.* TO 'dormevo'@'localhost';
GRANT ALL PRIVILEGES ON dormevo.* TO 'dormevo'@'127.0.0.1';
SQL
mysql -uroot --default-character-set=utf8mb4 dormevo < src/DormeVo.sql
echo "dormevo database ready"
