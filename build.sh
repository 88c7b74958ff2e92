#!/usr/bin/env bash
# Builds ZALRINIX and runs its tests, or starts it.
#   ./build.sh test              build everything, run the tests under Mono (+ Xvfb)
#   ./build.sh run [file.bd]     build and start the program
#   ./build.sh                   build only
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all

# The test project references every project of the build, so one build makes them all; each
# builds into bin/ (tests into tests/bin/).
dotnet build tests/ZALRINIX.Tests.csproj -c Release -nologo -v q -clp:ErrorsOnly

# The program is German: it reads and shows numbers with decimal commas (e.g. "0,80" in the
# material lists), as on the German Windows it was written for. Mono takes its culture from LANG.
export LANG=de_DE.UTF-8
xvfb() { if [ -n "${DISPLAY:-}" ]; then "$@"; else xvfb-run -a -s "-screen 0 1280x1024x24" "$@"; fi; }

case "${1:-}" in
    test)
        # The tests get a user folder of their own (Mono takes ApplicationData from
        # XDG_CONFIG_HOME), so they start as on a fresh machine and leave the user's alone.
        export XDG_CONFIG_HOME="$(mktemp -d)"
        xvfb mono tests/bin/xunit.console.exe tests/bin/ZALRINIX.Tests.dll -parallel none -noshadow "${@:2}"
        ;;
    run)
        xvfb mono bin/ZALRINIX.exe "${@:2}"
        ;;
esac
