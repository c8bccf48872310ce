#!/bin/bash
# Starts the example host site (a stand-in for the platform's site, not the platform): installs
# what is missing from Debian's packages, builds, lays the site out in run/site (the build output
# in its bin/, src/'s markup under DesktopModules/CashBook), starts the MariaDB stand-in,
# fastcgi-mono-server4 and nginx on 127.0.0.1, runs the install step and prints the page's URL.
set -e
top=$(cd "$(dirname "$0")/.." && pwd)
run="$top/run"
site="$run/site"
port=8080
fastcgi_port=9000
packages="mono-complete mono-fastcgi-server4 nginx-light mariadb-server curl"

if ! dpkg -s $packages >/dev/null 2>&1; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $packages >/dev/null
fi
cd "$top"
dotnet build -nologo -v q

# Stop the site of an earlier start, then lay it out anew.
pkill -f "fastcgi-mono-server4.exe /applications=/:$site" || true
[ -f "$run/nginx/nginx.pid" ] && kill "$(cat "$run/nginx/nginx.pid")" 2>/dev/null || true
rm -rf "$site"
mkdir -p "$site/bin" "$site/DesktopModules/CashBook" "$run/nginx/tmp"
cp -r site/. "$site/"
rm "$site/start.sh"
cp -r src/bin/Debug/net48/. "$site/bin/"
cp -r src/*.ascx src/CashBook.dnn src/*.SqlDataProvider src/App_LocalResources "$site/DesktopModules/CashBook/"

bash stubs/mariadb.sh
setsid fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:$fastcgi_port \
    >"$run/fastcgi.log" 2>&1 </dev/null &
cat >"$run/nginx/nginx.conf" <<CONF
pid $run/nginx/nginx.pid;
error_log $run/nginx/error.log;
events {}
http {
    access_log off;
    client_body_temp_path $run/nginx/tmp/body;
    fastcgi_temp_path $run/nginx/tmp/fastcgi;
    proxy_temp_path $run/nginx/tmp/proxy;
    uwsgi_temp_path $run/nginx/tmp/uwsgi;
    scgi_temp_path $run/nginx/tmp/scgi;
    server {
        listen 127.0.0.1:$port;
        root $site;
        location / {
            fastcgi_pass 127.0.0.1:$fastcgi_port;
            fastcgi_index Default.aspx;
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
        }
    }
}
CONF
nginx -c "$run/nginx/nginx.conf"

for _ in $(seq 120); do
    answer=$(curl -sf "http://127.0.0.1:$port/Install.aspx") && break
    sleep 1
done
[ -n "$answer" ] || { echo "The site did not answer; see $run/fastcgi.log" >&2; exit 1; }
echo "Install step: $answer"
echo "CashBook: http://127.0.0.1:$port/Default.aspx"
