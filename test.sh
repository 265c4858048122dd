#!/bin/bash
# Builds the program, the stand-ins and the tests, then runs the tests (against the stand-ins).
set -e
cd "$(dirname "$0")"
export LANG=ru_RU.UTF-8
xbuild /nologo /v:minimal Kasbi_03_Property.sln
LD_PRELOAD="$PWD/src/bin/Debug/ptyfix.so" nunit-console -noshadow -nologo tests/bin/Debug/Kasbi_03_Property.Tests.dll
