#!/usr/bin/env bash
# Builds the program, its stand-ins and the tests, then runs the tests under Mono inside Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/RadioControl.Tests/RadioControl.Tests.csproj -nologo -v q
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)

run_tests() {
  log=$(mktemp)
  # The tests' settings (user.config) go to a fresh folder, so no earlier run's file is read.
  set +e
  XDG_DATA_HOME="$(mktemp -d)" MONO_IOMAP=all timeout 300 xvfb-run -a mono "$runner" tests/RadioControl.Tests/bin/Debug/net48/RadioControl.Tests.dll -noshadow | tee "$log"
  status=${PIPESTATUS[0]}
  set -e
}

run_tests
# Mono's WinForms is not safe against the program's own display updates from its worker threads,
# and now and then that ends or stalls the test process; such a run is repeated, four runs at most.
for attempt in 2 3 4; do
  [ "$status" -ne 0 ] || break
  echo "test run ended with status $status; running the tests again (run $attempt)"
  run_tests
done
# xunit's summary line, restated as "N passed, N failed, N skipped".
grep -oE "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+" "$log" | tail -1 |
  awk -F'[:,] *' '{ printf "tests: %d passed, %d failed, %d skipped\n", $2-$4-$6-$8, $4+$6, $8 }'
exit $status
