#!/bin/sh
# Runs the task as its users do: from a folder holding INV.db and the lab files.
set -e
src=$(cd "$(dirname "$0")/src" && pwd)
dotnet build "$src"
dir=$(mktemp -d)
cd "$dir"
sqlite3 INV.db < "$src/INV.sql"
sqlite3 INV.db "INSERT INTO LaboratoriosDescargados (Nombre, Fecha, Borrado) VALUES
  ('viejo.pdf', datetime('now', 'localtime', '-31 minutes'), 0),
  ('nuevo.pdf', datetime('now', 'localtime', '-29 minutes'), 0),
  ('borrado.pdf', datetime('now', 'localtime', '-1 day'), 1),
  (printf('%.300c', 'x'), datetime('now', 'localtime', '-1 day'), 0),
  ('carpeta', datetime('now', 'localtime', '-1 day'), 0);"
touch viejo.pdf nuevo.pdf borrado.pdf
mkdir carpeta
dotnet run --no-build --project "$src"
test ! -e viejo.pdf
test -e nuevo.pdf
test -e borrado.pdf
test "$(sqlite3 INV.db "SELECT group_concat(Borrado) FROM (SELECT Borrado FROM LaboratoriosDescargados ORDER BY Id)")" = 1,0,1,0,0
sqlite3 INV.db "INSERT INTO LaboratoriosDescargados (Nombre, Fecha, Borrado) VALUES ('otro.pdf', datetime('now', 'localtime', '-1 day'), 0);
  CREATE TRIGGER t BEFORE UPDATE ON LaboratoriosDescargados BEGIN SELECT RAISE(ABORT, 'sin guardar'); END;"
touch otro.pdf
dotnet run --no-build --project "$src" | grep "sin guardar"
echo "1 passed, 0 failed"
