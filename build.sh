#!/usr/bin/env bash
# Builds, tests and starts the program.
#   ./build.sh test      installs what is missing, builds everything and runs the tests
#   ./build.sh start     builds if needed, starts the SQL Server stand-in and runs the program under Mono
#   ./build.sh utility   the same for UtilityBak (the database restore utility)
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$(pwd)

install_missing() {
    local need=()
    command -v mono >/dev/null || need+=(mono-complete)
    command -v xvfb-run >/dev/null || need+=(xvfb xauth)
    [ -e /usr/lib/libgdiplus.so ] || [ -e /usr/lib/libgdiplus.so.0 ] || ls /usr/lib/*/libgdiplus.so* >/dev/null 2>&1 || need+=(libgdiplus)
    command -v gcc >/dev/null || need+=(gcc)
    if [ ${#need[@]} -gt 0 ]; then
        apt-get update -qq
        DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
    fi
}

build() {
    dotnet build Enterprise.sln -v q -nologo -clp:ErrorsOnly
}

# Starts the SQL Server stand-in on a free local port (14330 when it is free) with the data folder .data, which it fills
# from the scripts in DL/Database at its first start, and points the program's config in $1 at that port.
start_sql() {
    [ -f stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll ] || dotnet build stubs/SqlServer/SqlServer.csproj -v q -nologo
    local port=14330
    while (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null; do port=$((port + 1)); done
    dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll --port $port --data "$ROOT/.data" \
        --load DL/Database/Reference.sql --load DL/Database/AlneRen.sql > "$ROOT/.data.log" 2>&1 &
    SQL_PID=$!
    trap 'kill $SQL_PID 2>/dev/null' EXIT
    until grep -q "listening" "$ROOT/.data.log" 2>/dev/null; do
        kill -0 $SQL_PID 2>/dev/null || { cat "$ROOT/.data.log" >&2; exit 1; }
        sleep 0.5
    done
    sed -i -E "s/127\.0\.0\.1,[0-9]+/127.0.0.1,$port/g" "$1"
}

# Runs a command inside a virtual display when none is set.
with_display() {
    if [ -n "${DISPLAY:-}" ]; then "$@"; else xvfb-run -a "$@"; fi
}

case "${1:-}" in
    test)
        install_missing
        build
        export MONO_IOMAP=all
        log=$(mktemp)
        set +e
        with_display dotnet test tests/Enterprise.Tests --no-build -v q --logger "console;verbosity=normal" 2>&1 | tee "$log"
        rc=${PIPESTATUS[0]}
        set -e
        passed=$(grep -aoE "Passed: +[0-9]+" "$log" | tail -1 | grep -oE "[0-9]+" || echo 0)
        failed=$(grep -aoE "Failed: +[0-9]+" "$log" | tail -1 | grep -oE "[0-9]+" || echo 0)
        rm -f "$log"
        echo "$passed passed, $failed failed"
        exit $rc
        ;;
    start)
        install_missing
        [ -f AL/bin/Debug/net48/AL.exe ] || build
        start_sql AL/bin/Debug/net48/AL.exe.config
        export MONO_IOMAP=all
        cd AL/bin/Debug/net48
        with_display mono AL.exe
        ;;
    utility)
        install_missing
        [ -f UtilityBak/bin/Debug/net48/UtilityBak.exe ] || build
        start_sql UtilityBak/bin/Debug/net48/UtilityBak.exe.config
        export MONO_IOMAP=all
        cd UtilityBak/bin/Debug/net48
        with_display mono UtilityBak.exe
        ;;
    *)
        echo "usage: ./build.sh test | start | utility" >&2
        exit 2
        ;;
esac
