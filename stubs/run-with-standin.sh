#!/usr/bin/env bash
# Builds and starts the hardware stand-in (Elmo drive and PWI4 on this machine) and PiggybackControl
# pointed at it; the stand-in stops when the program closes. Arguments go to the stand-in:
# [start position in counts] [start altitude in degrees].
set -e
cd "$(dirname "$0")/.."
dotnet build stubs/HardwareStandIn
dotnet build src
mono stubs/HardwareStandIn/bin/Debug/net48/HardwareStandIn.exe "$@" &
standin=$!
trap 'kill $standin' EXIT
ELMO_ADDRESS=127.0.0.1 mono src/bin/Debug/net48/PiggybackControl.exe
