#!/bin/sh
# Builds the native stand-ins of stubs/ (see the top of each .c file) beside the executables.
# Usage: sh stubs/build-native.sh [outdir]   (default: bin/ of the checkout)
set -e
here=$(cd "$(dirname "$0")" && pwd)
out=${1:-$here/../bin}
mkdir -p "$out"
gcc -shared -fPIC -O2 -o "$out/libkernel32.so" "$here/kernel32.c"
gcc -shared -fPIC -O2 -o "$out/libInternalServer.so" "$here/InternalServer.c"
