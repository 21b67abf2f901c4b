#!/usr/bin/env bash
# Installs and starts the stand-ins CarWash reaches outside itself (see README):
# PostgreSQL + the SQL Server stand-in, the SOAP services stand-in, SMTP, CUPS with the PDF queue,
# and Xvfb when there is no display. Sourced by ./start.sh and .ci/run; safe to run again.
set -e
root=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
logs=${CARWASH_LOGS:-/tmp/carwash-logs}; mkdir -p "$logs"
export MONO_IOMAP=all

need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v Xvfb >/dev/null || need+=(xvfb xauth)
command -v pg_ctlcluster >/dev/null || need+=(postgresql)
command -v cupsd >/dev/null || need+=(cups cups-bsd)
[ -e /usr/lib/cups/backend/cups-pdf ] || need+=(printer-driver-cups-pdf)
/usr/bin/python3 -c 'import aiosmtpd' 2>/dev/null || need+=(python3-aiosmtpd)
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >"$logs/apt.log"
fi

# The invoicing host named in Venta.cs answers on this machine.
grep -q 'www.fel.mx' /etc/hosts || echo '127.0.0.1 www.fel.mx' >> /etc/hosts

wait_port() { for _ in $(seq 1 120); do (echo >/dev/tcp/127.0.0.1/$1) 2>/dev/null && return 0; sleep 0.5; done; echo "port $1 did not open" >&2; return 1; }

# PostgreSQL behind the SQL Server stand-in.
cluster=$(pg_lsclusters -h | awk 'NR==1{print $1" "$2}')
pg_ctlcluster $cluster start 2>/dev/null || true
wait_port 5432
su postgres -c "psql -tAc \"select 1 from pg_roles where rolname='carwash'\"" | grep -q 1 ||
  su postgres -c "psql -qc \"create role carwash login superuser password 'carwash'\""
su postgres -c "psql -tAc \"select 1 from pg_database where datname='carwash'\"" | grep -q 1 ||
  su postgres -c "createdb -O carwash carwash"

# Build (the program, the stand-ins and the tests).
if [ -z "${CARWASH_NO_BUILD:-}" ]; then
  (cd "$root" && flock /tmp/carwash-build.lock dotnet build CarWash.sln -nologo -v q -clp:NoSummary >"$logs/build.log" 2>&1) || { cat "$logs/build.log"; exit 1; }
fi

# SQL Server stand-in on 127.0.0.1:1433; the database is made from the shipped scripts when it has no tables.
if ! (echo >/dev/tcp/127.0.0.1/1433) 2>/dev/null; then
  dotnet "$root/stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll" --init "$root/src/Scripts/ElbeDex.sql" "$root/src/Scripts/ElbeDex-data.sql" >"$logs/sqlinit.log" 2>&1
  nohup dotnet "$root/stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll" >"$logs/sqlserver.log" 2>&1 &
  wait_port 1433
fi

# SOAP services stand-in (licence, synchronisation, invoicing) on 127.0.0.1:8085.
if ! (echo >/dev/tcp/127.0.0.1/8085) 2>/dev/null; then
  nohup dotnet "$root/stubs/Services/bin/Services.dll" >"$logs/services.log" 2>&1 &
  wait_port 8085
fi

# SMTP on 127.0.0.1:2525, every message kept in the Maildir /tmp/carwash-mail.
if ! (echo >/dev/tcp/127.0.0.1/2525) 2>/dev/null; then
  mkdir -p /tmp/carwash-mail/tmp /tmp/carwash-mail/new /tmp/carwash-mail/cur
  nohup /usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:2525 -c aiosmtpd.handlers.Mailbox /tmp/carwash-mail >"$logs/smtp.log" 2>&1 &
  wait_port 2525
fi

# CUPS with the queue PDF: a printed ticket becomes a PDF file in /var/spool/cups-pdf.
if ! lpstat -r >/dev/null 2>&1 || lpstat -r | grep -q 'not running'; then
  sed -i 's|^Out .*|Out /var/spool/cups-pdf/${USER}|' /etc/cups/cups-pdf.conf
  (cupsd || /usr/sbin/cupsd) 2>/dev/null || true
  for _ in $(seq 1 40); do lpstat -r 2>/dev/null | grep -q 'is running' && break; sleep 0.5; done
fi
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd

# The program and the tests run in the users' culture, es-MX, unless the caller chose a language.
case "${LC_ALL:-${LANG:-C}}" in C|C.*|POSIX) unset LC_ALL; export LANG=es_MX.UTF-8 ;; esac

# A display for the Windows Forms program.
if [ -z "${DISPLAY:-}" ]; then
  export DISPLAY=:99
  pgrep -f "Xvfb :99" >/dev/null || { nohup Xvfb :99 -screen 0 1280x1024x24 >"$logs/xvfb.log" 2>&1 & sleep 1; }
fi
set +e
