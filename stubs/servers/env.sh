# Stand-in servers and the environment that points the programs at them (source this file, then start_servers).
# moto_server stands in for AWS EC2 (AWS_ENDPOINT_URL); stubserver.py for checkip, the update server and tile
# servers (http_proxy). start_servers also makes a temp folder for the update files ($UPDATE_DIR), the update
# server's TLS certificate and the AWS credentials/config files the program writes, so the user's ~/.aws stays untouched.
MOTO_PORT=${MOTO_PORT:-5055} STUB_PORT=${STUB_PORT:-8089} UPDATE_HOST=203.0.113.10
export AWS_ENDPOINT_URL=http://127.0.0.1:$MOTO_PORT
export AWS_ACCESS_KEY_ID=testing AWS_SECRET_ACCESS_KEY=testing
export http_proxy=http://127.0.0.1:$STUB_PORT no_proxy=127.0.0.1,localhost
STUBS_DIR="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
start_servers() {
    if curl -s -o /dev/null --noproxy '*' http://127.0.0.1:$MOTO_PORT/ || curl -s -o /dev/null --noproxy '*' http://127.0.0.1:$STUB_PORT/; then
        echo "port $MOTO_PORT or $STUB_PORT is taken (stand-in servers already running?)" >&2; return 1
    fi
    STUBS_TMP=$(mktemp -d)
    export UPDATE_DIR=$STUBS_TMP/update AWS_SHARED_CREDENTIALS_FILE=$STUBS_TMP/aws/credentials AWS_CONFIG_FILE=$STUBS_TMP/aws/config
    cp -r "$STUBS_DIR/update" "$UPDATE_DIR"
    mkdir "$STUBS_TMP/aws" && touch "$AWS_SHARED_CREDENTIALS_FILE" "$AWS_CONFIG_FILE"  # the SDK takes them only if they exist
    # the update server answers over TLS: a certificate made for this run, trusted by Mono in a config folder of its own
    export STUB_CERT=$STUBS_TMP/update.pem STUB_KEY=$STUBS_TMP/update.key XDG_CONFIG_HOME=$STUBS_TMP/config
    openssl req -x509 -newkey rsa:2048 -nodes -days 2 -subj "/CN=$UPDATE_HOST" -addext "subjectAltName=IP:$UPDATE_HOST" \
        -keyout "$STUB_KEY" -out "$STUB_CERT" 2>/dev/null && cert-sync --quiet --user "$STUB_CERT" >/dev/null
    moto_server -H 127.0.0.1 -p $MOTO_PORT >"$STUBS_TMP/moto_server.log" 2>&1 &
    MOTO_PID=$!
    python3 "$STUBS_DIR/stubserver.py" $STUB_PORT >"$STUBS_TMP/stubserver.log" 2>&1 &
    STUB_PID=$!
    for i in $(seq 1 100); do
        curl -sf -o /dev/null --noproxy '*' http://127.0.0.1:$MOTO_PORT/moto-api/ &&
            curl -sf -o /dev/null -x http://127.0.0.1:$STUB_PORT http://checkip.dyndns.org/ && return 0
        sleep 0.2
    done
    echo "stand-in servers did not start (logs in $STUBS_TMP)" >&2
    return 1
}
new_security_group() {  # makes an EC2 security group in moto, in AWSManager's region (eu-west-1), and prints its id
    python3 -c "import boto3,sys; print(boto3.client('ec2', region_name='eu-west-1').create_security_group(GroupName=sys.argv[1], Description='RDP')['GroupId'])" "${1:-rdp}"
}
stop_servers() {
    kill $MOTO_PID $STUB_PID 2>/dev/null && wait $MOTO_PID $STUB_PID 2>/dev/null || true
    rm -rf "$STUBS_TMP"
}
