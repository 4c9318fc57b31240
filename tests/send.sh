#!/usr/bin/env bash
# Builds bulkClient and sends through the gateway stand-in on a loopback port.
cd "$(dirname "$0")/.." || exit 1
dotnet build -nologo -v q || exit 1
port=9501 out=$(mktemp) pass=0 fail=0
python3 stubs/ozeki_ng.py $port admin secret > "$out" &
gw=$!
trap 'kill $gw; rm -f "$out"' EXIT
for _ in {1..50}; do (: > /dev/tcp/127.0.0.1/$port) 2> /dev/null && break; sleep 0.1; done
send() { r=$(mono bin/Debug/net48/bulkClient.exe 127.0.0.1 $port admin "$@"; echo $?); }
check() {
    if [ "$1" = "$2" ]; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL $3: '$1'"; fi
}

send secret +36201111111 'Café & tea'
check "$r" $'Message sent\n0' "send now"
check "$(tail -n 1 "$out")" $'+36201111111\tCafé & tea\t' "send now, at the gateway"
send secret +36201111111 Later '2026-12-24 10:00:00'
check "$r" $'Message sent\n0' "send on a date"
check "$(tail -n 1 "$out")" $'+36201111111\tLater\t2026-12-24 10:00:00' "send on a date, at the gateway"
send wrong +36201111111 Hi
check "$r" $'Message not sent\n1' "wrong password"

echo "$pass passed, $fail failed"
[ $fail = 0 ]
