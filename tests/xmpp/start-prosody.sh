#!/usr/bin/env bash
# Starts a throw-away prosody (XMPP server) on 127.0.0.1 for the Vs2Vs tests, as the current user (root is
# allowed), with no system service: c2s on port 5222 (STARTTLS offered, not required; PLAIN allowed without TLS)
# and direct TLS on 5223 (self-signed cert), no server-to-server. Users alice/secret1 and bob/secret2 on the host
# "localhost". Config, data, cert, pid and log live in a temp dir ($XMPP_DIR, or a new one), printed on exit 0.
set -euo pipefail
dir=${XMPP_DIR:-$(mktemp -d /tmp/welvenor-xmpp.XXXXXX)}
mkdir -p "$dir/data"
openssl req -x509 -newkey rsa:2048 -nodes -days 30 -subj /CN=localhost \
	-keyout "$dir/localhost.key" -out "$dir/localhost.crt" 2>/dev/null
cat >"$dir/prosody.cfg.lua" <<CFG
run_as_root = true
pidfile = "$dir/prosody.pid"
data_path = "$dir/data"
log = { info = "$dir/prosody.log" }
certificates = "$dir"
interfaces = { "127.0.0.1" }
c2s_ports = { 5222 }
c2s_direct_tls_ports = { 5223 }
c2s_direct_tls_interfaces = { "127.0.0.1" }
modules_enabled = { "roster", "saslauth", "tls", "disco" }
modules_disabled = { "s2s", "s2s_auth_certs" }
authentication = "internal_plain"
c2s_require_encryption = false
allow_unencrypted_plain_auth = true
VirtualHost "localhost"
CFG
prosodyctl --config "$dir/prosody.cfg.lua" register alice localhost secret1
prosodyctl --config "$dir/prosody.cfg.lua" register bob localhost secret2
prosody --config "$dir/prosody.cfg.lua" -D
for _ in $(seq 100); do
	if (exec 3<>/dev/tcp/127.0.0.1/5222) 2>/dev/null && (exec 3<>/dev/tcp/127.0.0.1/5223) 2>/dev/null; then
		echo "$dir"
		exit 0
	fi
	sleep 0.1
done
echo "prosody did not start; see $dir/prosody.log" >&2
exit 1
