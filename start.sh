#!/bin/bash
# Starts the stand-in register and scanner (stubs/) on pseudo-terminals, then the program.
cd "$(dirname "$0")"
export LANG=ru_RU.UTF-8
[ -f src/bin/Debug/Kasbi_03_Property.exe ] || xbuild /nologo /v:minimal Kasbi_03_Property.sln || exit 1
trap 'pkill -P $$' EXIT
python3 stubs/kkm.py /tmp/ttyKKM "$PWD/kkm.img" &
: >> /tmp/scaner_codes
tail -n 0 -f /tmp/scaner_codes | python3 stubs/scaner.py /tmp/ttySCANER &
sleep 1
echo "Порт ККМ: /tmp/ttyKKM; порт сканера Ш-К: /tmp/ttySCANER"
echo "Считать код сканером: echo 4600000000017 >> /tmp/scaner_codes"
cd src/bin/Debug && LD_PRELOAD="$PWD/ptyfix.so" mono Kasbi_03_Property.exe
