#!/usr/bin/env bash
# Builds stubs/win32.c into stubs/bin under the names .NET probes for on Linux:
# Kernel32.dll -> libKernel32.dll.so, user32.dll -> libuser32.dll.so, HelpFunc -> libHelpFunc.so.
set -euo pipefail
cd "$(dirname "$0")"
mkdir -p bin
for name in libKernel32.dll.so libuser32.dll.so libHelpFunc.so; do
    gcc -shared -fPIC -Wall -o "bin/$name" win32.c
done
