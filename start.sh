#!/bin/bash
# bash start.sh [PORT] [SITE_ROOT]: serves SITE_ROOT (default src) on 127.0.0.1:PORT (default 8080)
# with nginx in front of fastcgi-mono-server4 (on PORT+1), until stopped.
PORT=${1:-8080}
ROOT=$(cd "${2:-src}" && pwd)
FCGI_PORT=$((PORT + 1))
TMP=$(mktemp -d)
chmod 755 "$TMP"
mkdir -p "$ROOT/App_Data"
cat > "$TMP/nginx.conf" <<CONF
daemon off;
pid $TMP/nginx.pid;
error_log $TMP/error.log;
events {}
http {
    access_log off;
    client_body_temp_path $TMP/body;
    fastcgi_temp_path $TMP/fastcgi;
    proxy_temp_path $TMP/proxy;
    uwsgi_temp_path $TMP/uwsgi;
    scgi_temp_path $TMP/scgi;
    server {
        listen 127.0.0.1:$PORT;
        root $ROOT;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            fastcgi_index ComponentGurid.aspx;
            fastcgi_pass 127.0.0.1:$FCGI_PORT;
        }
    }
}
CONF
MONO_IOMAP=all fastcgi-mono-server4 /applications=/:"$ROOT" /socket=tcp:127.0.0.1:$FCGI_PORT &
FCGI_PID=$!
nginx -e "$TMP/error.log" -c "$TMP/nginx.conf" &
NGINX_PID=$!
trap 'kill $FCGI_PID $NGINX_PID 2>/dev/null; wait; rm -rf "$TMP"' EXIT
trap 'exit 0' INT TERM
wait
