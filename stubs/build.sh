#!/bin/sh
# Builds the Windows API stand-in once for each DLL name Mono looks up (user32.dll -> libuser32.so).
set -e
cd "$(dirname "$0")"
mkdir -p lib
for dll in user32 shell32 kernel32 ntdll uxtheme dwmapi; do
    gcc -shared -fPIC -O2 -o "lib/lib$dll.so" win32.c -ldl
done
