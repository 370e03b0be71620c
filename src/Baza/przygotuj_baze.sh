#!/bin/bash
# Przygotowuje bazę modułu na lokalnym PostgreSQL: uruchamia serwer, gdy nie działa, zakłada
# rolę selrotro i bazę, wczytuje schemat i dane z tego katalogu. Istniejąca baza zostaje, chyba
# że podano --od-nowa. Użycie: przygotuj_baze.sh [nazwa_bazy] [--od-nowa]
set -euo pipefail
baza=${1:-selrotro}
tu=$(cd "$(dirname "$0")" && pwd)
jako_postgres() { runuser -u postgres -- "$@"; }

if ! pg_isready -q -h localhost; then
    service postgresql start >/dev/null
    for _ in $(seq 30); do pg_isready -q -h localhost && break; sleep 1; done
fi

jako_postgres psql -q -v ON_ERROR_STOP=1 -c "DO \$\$ BEGIN IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'selrotro') THEN CREATE ROLE selrotro LOGIN PASSWORD 'selrotro'; END IF; END \$\$;"
istnieje=$(jako_postgres psql -tAc "SELECT 1 FROM pg_database WHERE datname = '$baza'")
if [ "$istnieje" = "1" ] && [ "${2:-}" != "--od-nowa" ]; then
    exit 0
fi
jako_postgres dropdb --if-exists "$baza" 2>/dev/null
jako_postgres createdb -O selrotro "$baza"
for plik in "$tu"/0*.sql; do
    PGPASSWORD=selrotro psql -q -h localhost -U selrotro -d "$baza" -v ON_ERROR_STOP=1 -f "$plik" >/dev/null
done
echo "Baza $baza gotowa."
