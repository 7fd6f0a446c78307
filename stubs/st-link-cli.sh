#!/bin/bash
# Stand-in for the ST-LINK command-line programmer (the flashing tool and its probe), run by
# RemoteHandler's STLinkProgrammer through the STLinkPath setting:
#   st-link-cli.sh [-ME] -P "<file.hex>" -HardRst
# It checks the arguments and that the file is Intel HEX (record checksums, end record), flashes
# nothing, and exits 0 when all is well, 1 otherwise.
fail() { echo "ST-LINK stand-in: $*" >&2; exit 1; }
[ "$1" = "-ME" ] && { echo "Mass erase"; shift; }
[ $# -eq 3 ] && [ "$1" = "-P" ] && [ "$3" = "-HardRst" ] || fail "usage: [-ME] -P <file> -HardRst"
[ -f "$2" ] || fail "file not found: $2"
awk 'function h(x) { return 16 * (index("0123456789ABCDEF", toupper(substr(x, 1, 1))) - 1) + index("0123456789ABCDEF", toupper(substr(x, 2, 1))) - 1 }
{ sub(/\r$/, "") }
/^$/ { next }
!/^:([0-9A-Fa-f][0-9A-Fa-f])+$/ { bad = 1; exit }
{ s = 0; for (i = 2; i < length($0); i += 2) s += h(substr($0, i, 2))
  if (s % 256 != 0 || length($0) != 11 + 2 * h(substr($0, 2, 2))) { bad = 1; exit }
  if (substr($0, 8, 2) == "01") end = 1 }
END { exit bad || !end }' "$2" || fail "not a valid Intel HEX file: $2"
echo "Programmed $2, hardware reset"
