cd "$(dirname "$0")"
W="$PWD/src/Codigo/PreGCM.Web"
[ -f "$W/App_Data/gcm.db" ] || sqlite3 "$W/App_Data/gcm.db" < "$W/App_Data/gcm.sql"
fastcgi-mono-server4 /applications=/:"$W" /socket=tcp:127.0.0.1:9000 &
exec nginx -p "$PWD" -c nginx.conf -g "daemon off;"
