#!/bin/bash
# Builds and starts CalviVik under Mono, passing its arguments on. Mono lists another process under
# the file name of its runtime, so the runtime runs as a copy named CalviVik, which the
# single-instance guard looks for.
set -e
cd "$(dirname "$0")"
bash setup.sh
dotnet build CalviVik.csproj -nologo -v q
cd bin/Debug/net48
cp -u /usr/bin/mono-sgen CalviVik
exec ./CalviVik CalviVik.exe "$@"
