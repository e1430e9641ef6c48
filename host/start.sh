#!/bin/sh
# 启动示例商城：编译站点，启动 SQL Server 代用服务 (B2C 库)、发信服务、FastCGI (Mono) 与 nginx，站点在 127.0.0.1:80 (www.lanlenex.com)。
# 用法：host/start.sh        编译并启动
#       host/start.sh stop   停止
here=$(cd "$(dirname "$0")" && pwd)
main=$(dirname "$here")
site=$main/002_B2CWeb/src/B2CWeb
run=$here/run
mkdir -p "$run"

# 停止上次启动的服务
[ -f "$run/nginx.pid" ] && nginx -p "$here/" -c "$here/nginx.conf" -s stop 2>/dev/null
for p in fastcgi mail sqlserver; do
    [ -f "$run/$p.pid" ] && kill "$(cat "$run/$p.pid")" 2>/dev/null
    rm -f "$run/$p.pid"
done
[ "$1" = "stop" ] && exit 0
sleep 1
set -e

# 编译站点：b2cWeb.dll 及其引用放到站点的 bin/
dotnet build "$main/002_B2CWeb/b2cWeb.csproj" -nologo -v q

# 数据库：SQL Server 代用服务 (stubs/sqlserver)，127.0.0.1:1433 上的 B2C 库，每次以 db/b2c 的脚本新建于 host/run/db
dotnet build "$main/stubs/sqlserver/SqlServerStandIn.csproj" -nologo -v q
rm -rf "$run/db"
dotnet "$main/stubs/sqlserver/bin/Debug/net10.0/SqlServerStandIn.dll" --port 1433 --data "$run/db" "$main"/db/b2c/*.sql > "$run/sqlserver.log" 2>&1 &
echo $! > "$run/sqlserver.pid"
i=0
until grep -q "^listening" "$run/sqlserver.log"; do
    i=$((i + 1)); [ $i -le 120 ] && kill -0 "$(cat "$run/sqlserver.pid")" 2>/dev/null || { cat "$run/sqlserver.log"; exit 1; }
    sleep 1
done
grep -q "failed" "$run/sqlserver.log" && cat "$run/sqlserver.log"

# 发信：本机 SMTP 127.0.0.1:2525，收到的邮件写入 host/run/mail.log
/usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:2525 > "$run/mail.log" 2>&1 &
echo $! > "$run/mail.pid"

# ASP.NET：Mono 的 FastCGI 服务，127.0.0.1:9000
fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:9000 /logfile="$run/fastcgi.log" /loglevels=Standard > "$run/fastcgi.out" 2>&1 &
echo $! > "$run/fastcgi.pid"

# nginx：127.0.0.1:80
nginx -p "$here/" -c "$here/nginx.conf"

# 等首页能打开 (Mono 首次编译页面)
i=0
until curl -sf -o /dev/null --resolve www.lanlenex.com:80:127.0.0.1 http://www.lanlenex.com/Index.aspx; do
    i=$((i + 1)); [ $i -le 120 ] || { echo "站点未能启动，见 $run/fastcgi.log"; exit 1; }
    sleep 1
done

echo "示例商城已启动，浏览："
echo "  curl --resolve www.lanlenex.com:80:127.0.0.1 http://www.lanlenex.com/Index.aspx"
