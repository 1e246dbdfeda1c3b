#!/usr/bin/env bash
# ./gtabrowser.sh test    builds the program and the stand-ins in stubs/, then runs the tests
# ./gtabrowser.sh start   builds them, lays out the C: drive stand-in in drive/ (once) and starts
#                         GTAbrowser from the working folder run/
set -e
top=$(cd "$(dirname "$0")" && pwd)
cd "$top"
dotnet build GTAbrowser.slnx
gcc -shared -fPIC -O2 -Wall -o stubs/drive_c.so stubs/drive_c.c -ldl
export LD_PRELOAD=$top/stubs/drive_c.so
console=$top/stubs/fastman92ImgConsole/bin/Debug/net48/fastman92ImgConsole.exe
display() { if [ -n "$DISPLAY" ]; then "$@"; else xvfb-run -a "$@"; fi; }
case "$1" in
    test)
        display dotnet test GTAbrowser.slnx --no-build
        ;;
    start)
        export DRIVE_C=$top/drive
        [ -d drive ] || stubs/drive.sh "$DRIVE_C" "$console"
        mkdir -p run
        cd run
        [ -f settings.cfg ] || echo "$console" > settings.cfg
        display mono "$top/src/GTAbrowserv2.0/bin/Debug/net48/GTAbrowser.exe"
        ;;
    *)
        echo "usage: ./gtabrowser.sh test|start" >&2
        exit 2
        ;;
esac
