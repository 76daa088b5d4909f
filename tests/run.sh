#!/usr/bin/env bash
# Builds the add-in, the Excel stand-in and the tests, then runs every test under Mono in an Xvfb
# display of its own: starts MariaDB when it is not running, and gives the tests a fresh
# RegistrationData table. Extra arguments go to the xunit console runner.
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
mysqladmin ping >/dev/null 2>&1 || service mariadb start >/dev/null
mysql -e "CREATE DATABASE IF NOT EXISTS excelmailer;
  CREATE USER IF NOT EXISTS 'excelmailer'@'localhost' IDENTIFIED BY 'excelmailer';
  CREATE USER IF NOT EXISTS 'excelmailer'@'127.0.0.1' IDENTIFIED BY 'excelmailer';
  GRANT ALL ON excelmailer.* TO 'excelmailer'@'localhost';
  GRANT ALL ON excelmailer.* TO 'excelmailer'@'127.0.0.1';
  DROP TABLE IF EXISTS excelmailer.RegistrationData;"
mysql excelmailer < src/RegistrationData.sql
dotnet build tests/ExcelMailer.Tests.csproj -nologo -v q
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')xunit.runner.console/2.9.3/tools/net452/xunit.console.exe"
cd tests/bin
set +e
timeout 1500 xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" ExcelMailer.Tests.dll "$@" | tee /tmp/xunit.log
status=${PIPESTATUS[0]}
set -e
summary=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' /tmp/xunit.log | tail -1)
read -r total errors failed skipped <<<"$(echo "${summary:-1 0 1 0}" | tr -dc '0-9 ' | tr -s ' ')"
echo "$((total - errors - failed - skipped)) passed, $((errors + failed)) failed"
exit "$status"
