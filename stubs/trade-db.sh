#!/usr/bin/env bash
# Stand-in for the host's trade database server: starts the local PostgreSQL cluster, sets the
# password that the default TRADE_DB setting uses, recreates the trade database and loads trade.sql.
set -euo pipefail
cd "$(dirname "$0")"
read -r version cluster _ < <(pg_lsclusters --no-header)
pg_ctlcluster "$version" "$cluster" status >/dev/null || pg_ctlcluster "$version" "$cluster" start
runuser -u postgres -- psql -q -c "ALTER USER postgres PASSWORD 'postgres'"
runuser -u postgres -- dropdb --if-exists trade
runuser -u postgres -- createdb trade
runuser -u postgres -- psql -q -v ON_ERROR_STOP=1 -d trade < trade.sql
