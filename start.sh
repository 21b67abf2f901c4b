#!/usr/bin/env bash
# Starts CarWash the way its users run it: builds, starts the stand-ins (stubs/standins.sh) and runs the program.
cd "$(dirname "$0")"
source stubs/standins.sh || exit 1
export MONO_IOMAP=all
exec mono src/bin/Debug/CarWash.exe "$@"
