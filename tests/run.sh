#!/usr/bin/env bash
# Builds the add-in, the Excel stand-in and the tests, then runs every test under Mono: starts Xvfb
# and MariaDB when they are not running, and gives the tests a fresh RegistrationData table.
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
if [ -z "${DISPLAY:-}" ] || ! xdpyinfo >/dev/null 2>&1; then
  export DISPLAY=:99
  Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 &
  sleep 2
fi
mysqladmin ping >/dev/null 2>&1 || service mariadb start >/dev/null
mysql -e "CREATE DATABASE IF NOT EXISTS excelmailer;
  CREATE USER IF NOT EXISTS 'excelmailer'@'localhost' IDENTIFIED BY 'excelmailer';
  CREATE USER IF NOT EXISTS 'excelmailer'@'127.0.0.1' IDENTIFIED BY 'excelmailer';
  GRANT ALL ON excelmailer.* TO 'excelmailer'@'localhost';
  GRANT ALL ON excelmailer.* TO 'excelmailer'@'127.0.0.1';
  DROP TABLE IF EXISTS excelmailer.RegistrationData;"
mysql excelmailer < src/RegistrationData.sql
dotnet build tests/ExcelMailer.Tests.csproj -nologo -v q
cd tests/bin
set +e
timeout 1500 mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net452/xunit.console.exe ExcelMailer.Tests.dll "$@" | tee /tmp/xunit.log
status=${PIPESTATUS[0]}
set -e
summary=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' /tmp/xunit.log | tail -1)
read -r total errors failed skipped <<<"$(echo "$summary" | tr -dc '0-9 ' | tr -s ' ')"
echo "$((total - errors - failed - skipped)) passed, $((errors + failed)) failed"
exit "$status"
