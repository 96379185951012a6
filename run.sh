#!/bin/bash
# bash run.sh test: installs what is missing, builds, and runs the tests.
# bash run.sh start: installs what is missing, builds, and starts the example host with the toolbar.
# Both start the stand-in web (stubs/StandInWeb) and run inside a private mount namespace where
# stubs/StandInWeb/hosts lies over /etc/hosts, so every name the toolbar fetches is 127.0.0.1.
# Needs root (apt-get, unshare, port 80).
set -e
cd "$(dirname "$0")"
if [ -z "$IN_HOSTS_NAMESPACE" ]; then
	packages="mono-devel libmono-system-windows-forms4.0-cil libmono-system-web4.0-cil xvfb xauth libgdiplus"
	if ! dpkg -s $packages >/dev/null 2>&1; then
		apt-get update
		DEBIAN_FRONTEND=noninteractive apt-get install -y $packages
	fi
	dotnet build SEO_Toolbar.slnx
	IN_HOSTS_NAMESPACE=1 exec unshare -m bash "$0" "$@"
fi

mount --bind stubs/StandInWeb/hosts /etc/hosts
mono stubs/StandInWeb/bin/Debug/net48/StandInWeb.exe . > stand-in-web.log 2>&1 &
web=$!
trap 'kill $web' EXIT
until (exec 3<>/dev/tcp/127.0.0.1/80) 2>/dev/null; do kill -0 $web; sleep 0.5; done

# Mono's thread pool grows slowly; the toolbar's lookups run a dozen blocking requests at once.
export MONO_THREADS_PER_CPU=50
display=""
[ -n "$DISPLAY" ] || display="xvfb-run -a"
if [ "$1" = "start" ]; then
	mkdir -p work
	cd work
	$display mono ../src/ExampleHost/bin/Debug/net48/ExampleHost.exe
else
	$display dotnet test --no-build SEO_Toolbar.slnx
fi
