# Stand-in servers and the environment that points the programs at them (source this file).
export AWS_ENDPOINT_URL=http://127.0.0.1:5055
export AWS_ACCESS_KEY_ID=testing AWS_SECRET_ACCESS_KEY=testing
export http_proxy=http://127.0.0.1:8089 no_proxy=127.0.0.1,localhost
STUBS_DIR="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
start_servers() {
    moto_server -H 127.0.0.1 -p 5055 >/tmp/moto_server.log 2>&1 &
    MOTO_PID=$!
    for i in $(seq 1 50); do curl -s -o /dev/null --noproxy '*' http://127.0.0.1:5055/ && break; sleep 0.2; done
}
stop_servers() {
    kill $MOTO_PID 2>/dev/null || true
}
