#!/bin/sh
# Stand-in for the product's own Installer.exe, installer.exe and crashsender, which this
# repository does not hold. The build lays it into the install folder under those three names.
# It only writes down the name it was started as and its arguments, a line in stubs.log beside it.
printf '%s %s\n' "$(basename "$0")" "$*" >> "$(dirname "$0")/stubs.log"
