#!/bin/bash
# Builds the four programs and runs the tests under Mono and Xvfb.
# Installs what a fresh machine lacks (Mono with Windows Forms, Xvfb).
set -eo pipefail
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel libmono-system-windows-forms4.0-cil libmono-system-web4.0-cil xvfb
fi
dotnet build netKar.slnx
export MONO_IOMAP=all
cd tests/bin/Debug/net48
# the launcher keeps its files under $HOME: the tests get a fresh one. -noappdomain: unloading
# the test domain aborts Mono 6.8's timer thread, which can hang the run after the last test.
# -noreset: Xvfb resets when its last client leaves, and a Windows Forms start that connects
# during that reset gets no display.
HOME=$(mktemp -d) xvfb-run -a -s "-screen 0 1024x768x24 -noreset" mono xunit.console.exe Tests.dll -noshadow -noappdomain | tee ../../../test.log
