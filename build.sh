#!/usr/bin/env bash
# ./build.sh test : compila tutto ed esegue i test
# ./build.sh run  : compila, avvia gli stand-in di stubs/ e avvia MC608.exe (sotto Xvfb se manca DISPLAY)
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$(pwd)
export MONO_IOMAP=all
XUNIT=~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe

SHIM=$ROOT/stubs/ptyshim/ptyshim.so

build() {
    dotnet build MC608.sln -c Release -v q -nologo
    # la libreria che risponde alle ioctl dei segnali modem sui pty (Mono SerialPort)
    [ "$SHIM" -nt stubs/ptyshim/ptyshim.c ] || gcc -shared -fPIC -O2 -o "$SHIM" stubs/ptyshim/ptyshim.c -ldl
}

case "${1:-}" in
    test)
        build
        rc=0
        # libwininet.so (stand-in di wininet.dll) sta accanto a MC608.exe
        LD_LIBRARY_PATH=$ROOT/MC608/bin/Release LD_PRELOAD=$SHIM xvfb-run -a mono "$XUNIT" tests/MC608.Tests/bin/Release/MC608.Tests.dll -parallel none -noshadow | tee /tmp/mc608-test.log || rc=$?
        # riga finale "N passed, N failed" dal riepilogo di xunit
        sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' /tmp/mc608-test.log |
            awk '{ printf "tests: %d passed, %d failed, %d skipped\n", $1-$2-$3-$4, $2+$3, $4 }'
        exit $rc
        ;;
    run)
        build
        source stubs/avvia.sh
        cd MC608/bin/Release
        # cartella dati della postazione di taratura (C:\Garvavan\Dati\ nel codice; Mono la cerca qui)
        mkdir -p "C:/Garvavan/Dati"
        if [ -z "${DISPLAY:-}" ]; then xvfb-run -a mono MC608.exe; else mono MC608.exe; fi
        ;;
    *)
        echo "uso: ./build.sh test | ./build.sh run" >&2; exit 2
        ;;
esac
