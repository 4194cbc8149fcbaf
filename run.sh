#!/usr/bin/env bash
# Builds the site and serves it on 127.0.0.1:$PORT (default 8080) behind nginx + fastcgi-mono-server4.
# The database App_Data/crm.db is created from App_Data/crm.sql when it is absent.
# SITE, PORT and FCGI (the FastCGI port, default 9000) may be set to serve another copy of the site.
set -e
cd "$(dirname "$0")"
SITE=$(realpath "${SITE:-site}"); PORT=${PORT:-8080}; FCGI=${FCGI:-9000}
dotnet build site -nologo -v q
[ -f "$SITE/App_Data/crm.db" ] || sqlite3 "$SITE/App_Data/crm.db" < "$SITE/App_Data/crm.sql"
RUN=$(realpath -m ".run/$PORT"); mkdir -p "$RUN"
cat > "$RUN/nginx.conf" <<CONF
daemon off;
pid $RUN/nginx.pid;
error_log $RUN/error.log;
events {}
http {
  access_log off;
  client_body_temp_path $RUN; fastcgi_temp_path $RUN; proxy_temp_path $RUN; uwsgi_temp_path $RUN; scgi_temp_path $RUN;
  server {
    listen 127.0.0.1:$PORT; root $SITE;
    location / { index Default.aspx; fastcgi_pass 127.0.0.1:$FCGI; include /etc/nginx/fastcgi_params;
                 fastcgi_param PATH_INFO ""; fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name; }
  }
}
CONF
fastcgi-mono-server4 /applications=/:"$SITE"/ /socket=tcp:127.0.0.1:$FCGI > "$RUN/fastcgi.log" 2>&1 &
trap 'kill $! 2>/dev/null' EXIT
echo "CRM site: http://127.0.0.1:$PORT/"
nginx -c "$RUN/nginx.conf"
