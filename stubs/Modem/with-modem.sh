#!/bin/sh
# Starts the GSM modem stand-in on a pty linked as COM1 in the current folder (where the program
# looks for the port COM1), runs the given command with ptyioctl.so preloaded, then stops the modem.
# Usage, from the program's folder: path/to/stubs/Modem/with-modem.sh mono CalveLio.exe
# Settings: MODEM_SIGNAL, MODEM_REFUSE, MODEM_RECORD (see Modem.cs).
here=$(cd "$(dirname "$0")" && pwd)
export MODEM_RECORD="${MODEM_RECORD:-$PWD/modem-record.txt}"
rm -f COM1 "$MODEM_RECORD"
socat pty,link=COM1,raw,echo=0 EXEC:"mono $here/bin/Debug/net48/Modem.exe" &
modem=$!
while [ ! -e "$MODEM_RECORD" ]; do sleep 0.2; done
LD_PRELOAD="$here/bin/ptyioctl.so" "$@"
kill $modem
