#!/usr/bin/env bash
# Builds the solution, starts the stand-in servers (stubs/StandInServer) on the ports of
# stubs/data/StandIn.config, points the program at them on 127.0.0.1 (BRITEZA.config and the web
# host entries of VelneMex.resx beside XTrend.exe) and starts the program (under Xvfb when there is
# no display). The stand-ins stop when the program exits.
set -euo pipefail
cd "$(dirname "$0")"
root=$(pwd)
dotnet build XTrend.sln -nologo -v q
port() { sed -n "s/^$1=\([0-9]*\).*/\1/p" stubs/data/StandIn.config; }
quote=$(port QuoteServerPort); quickwin=$(port QuickWinServerPort); backend=$(port BackEndPort); web=$(port WebPort)
export MONO_IOMAP=all

pids=()
trap 'for p in "${pids[@]}"; do kill "$p" 2>/dev/null || true; done' EXIT
mono stubs/StandInServer/bin/Debug/net48/StandInServer.exe "$root/stubs/data" &
pids+=($!)
for p in $quote $quickwin $backend $web; do
  for i in $(seq 100); do (exec 3<>/dev/tcp/127.0.0.1/$p) 2>/dev/null && break; sleep 0.1; done
done

if [ -z "${DISPLAY:-}" ]; then
  fd=$(mktemp)
  Xvfb -displayfd 3 -screen 0 1280x1024x24 3>"$fd" >/dev/null 2>&1 &
  pids+=($!)
  for i in $(seq 50); do [ -s "$fd" ] && break; sleep 0.1; done
  export DISPLAY=":$(cat "$fd")"
  rm -f "$fd"
  # a window manager, where one is installed, so that dialogs get their full size
  if command -v openbox >/dev/null; then openbox >/dev/null 2>&1 & pids+=($!); fi
fi

cd XTrend/bin/Debug/net48
cat > BRITEZA.config <<EOF
<BRITEZA>
  <CustomManage>
    <RemotingChannelType>TCP</RemotingChannelType>
    <RemotingDNS>127.0.0.1</RemotingDNS>
    <RemotingHost>127.0.0.1</RemotingHost>
    <RemotingPort>$backend</RemotingPort>
  </CustomManage>
  <XTrend>
    <HostList><Host>上海服务器</Host></HostList>
    <SocketHost>127.0.0.1</SocketHost>
    <SocketPort>$quote</SocketPort>
    <QuickWinHost>127.0.0.1</QuickWinHost>
    <QuickWinPort>$quickwin</QuickWinPort>
  </XTrend>
  <DataManage>
    <F10URL>http://127.0.0.1:$web/F10Data/JLF10/</F10URL>
    <PrivatePlacementURL>http://127.0.0.1:$web/CostEngine/PrivatePlacement/</PrivatePlacementURL>
    <NewsURL>http://127.0.0.1:$web/NewsMineA/NewsMine.jsp</NewsURL>
  </DataManage>
</BRITEZA>
EOF
# RSS, Marquee, Site, Forum, ... name the web host: the stand-in's.
sed -i "s#<value>\(http://\)\?127\.0\.0\.1\(:[0-9]*\)\?#<value>\1127.0.0.1:$web#" VelneMex.resx
mono XTrend.exe "$@"
