#!/usr/bin/env bash
# Stands in for IIS as the host of an ASP.NET site: Mono's ASP.NET (mono-fastcgi-server4, of the XSP
# family; Debian's xsp4 itself cannot load under its Mono) behind nginx, which serves HTTPS on 127.0.0.1
# and passes a TLS client certificate on as X-SSL-Client-Cert (nginx drops that header from the client; Mono's
# FastCGI server passes no other variable) for ClientCertificateMappingModule; its
# workers run as the calling user, who owns the FastCGI socket.
# Usage: serve.sh SITE_DIR PORT CERT_PEM KEY_PEM   (runs until stopped; Ctrl+C or SIGTERM)
set -euo pipefail
site=$(realpath "$1"); port=$2; cert=$(realpath "$3"); key=$(realpath "$4")
work=$(mktemp -d)
cat > "$work/nginx.conf" <<CONF
user $(id -un);
worker_processes 1;
daemon off;
pid $work/nginx.pid;
error_log $work/error.log;
events { worker_connections 256; }
http {
  access_log off;
  client_body_temp_path $work/body; fastcgi_temp_path $work/fastcgi; proxy_temp_path $work/proxy;
  uwsgi_temp_path $work/uwsgi; scgi_temp_path $work/scgi;
  server {
    listen 127.0.0.1:$port ssl;
    root $site;
    ssl_certificate $cert;
    ssl_certificate_key $key;
    ssl_verify_client optional_no_ca;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param HTTPS on;
      fastcgi_param HTTP_X_SSL_CLIENT_CERT \$ssl_client_escaped_cert;
      fastcgi_pass unix:$work/fastcgi.sock;
    }
  }
}
CONF
MONO_IOMAP=all fastcgi-mono-server4 --applications=/:"$site" --socket=unix --filename="$work/fastcgi.sock" --printlog &
mono_pid=$!
nginx -p "$work" -c "$work/nginx.conf" -e "$work/error.log" &
nginx_pid=$!
trap 'kill $nginx_pid $mono_pid 2>/dev/null; wait; rm -rf "$work"' EXIT INT TERM
echo "Serving $site on https://127.0.0.1:$port/"
wait -n $mono_pid $nginx_pid
