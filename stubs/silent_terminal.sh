#!/bin/sh
# Stands in for a terminal that is switched off or cut from the network: its address gets no
# answer to a ping (the whole 127.0.0.0/8 range answers ping on Linux, so a local rule drops the
# ICMP packets sent to it). Only a loopback address of this machine is touched, never an outside one.
#   silent_terminal.sh on  [ADDRESS]   drop ping to ADDRESS (default 127.0.0.14)
#   silent_terminal.sh off [ADDRESS]   remove that rule again
# Needs root and iptables (Debian: apt-get install -y iptables); falls back to nft.
set -e
ADDRESS=${2:-127.0.0.14}
case "$ADDRESS" in 127.*) ;; *) echo "only 127.0.0.0/8 addresses" >&2; exit 2 ;; esac
if command -v iptables >/dev/null 2>&1; then
    case "$1" in
        on)  iptables -C INPUT -d "$ADDRESS" -p icmp -j DROP 2>/dev/null ||
             iptables -A INPUT -d "$ADDRESS" -p icmp -j DROP ;;
        off) while iptables -D INPUT -d "$ADDRESS" -p icmp -j DROP 2>/dev/null; do :; done ;;
        *)   echo "usage: $0 on|off [ADDRESS]" >&2; exit 2 ;;
    esac
elif command -v nft >/dev/null 2>&1; then
    case "$1" in
        on)  nft add table ip silent_terminal
             nft 'add chain ip silent_terminal input { type filter hook input priority 0; }'
             nft add rule ip silent_terminal input ip daddr "$ADDRESS" ip protocol icmp drop ;;
        off) nft delete table ip silent_terminal 2>/dev/null || true ;;   # all addresses at once
        *)   echo "usage: $0 on|off [ADDRESS]" >&2; exit 2 ;;
    esac
else
    echo "neither iptables nor nft found (apt-get install -y iptables)" >&2; exit 1
fi
