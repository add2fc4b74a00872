#!/usr/bin/env python3
# Stand-in for the outside web servers the programs call, reached as an HTTP proxy (http_proxy=http://127.0.0.1:8089):
# http://checkip.dyndns.org/ (answers the caller's own address), the KtimaLog update server
# https://203.0.113.10/update/KtimaLog/ (files from the folder $UPDATE_DIR, over TLS only: a CONNECT tunnel answered
# here with the certificate $STUB_CERT/$STUB_KEY) and map tile servers (a generated 256x256 PNG for any z/x/y or Bing
# quadkey request). Anything else: 404.
import os, re, ssl, struct, sys, zlib
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit, parse_qs

UPDATE_HOST, UPDATE_PREFIX = "203.0.113.10", "/update/KtimaLog/"


def png(w, h, rows):
    chunk = lambda t, d: struct.pack(">I", len(d)) + t + d + struct.pack(">I", zlib.crc32(t + d))
    return (b"\x89PNG\r\n\x1a\n" + chunk(b"IHDR", struct.pack(">IIBBBBB", w, h, 8, 2, 0, 0, 0))
            + chunk(b"IDAT", zlib.compress(b"".join(b"\0" + r for r in rows))) + chunk(b"IEND", b""))


def tile(z, x, y):
    """256x256 tile filled with a colour made from z/x/y, a 1px black border and z, x, y as bit bars on top."""
    fill, black = bytes(((z * 40 + x * 7) % 256, (x * 13 + y * 5) % 256, (y * 29 + z * 3) % 256)), b"\0\0\0"
    rows = [black * 256] + [black + fill * 254 + black] * 254 + [black * 256]
    for i, v in enumerate((z, x, y)):  # row 8+8i: 32 bits of the number, 8px per bit, white = 1
        rows[8 + 8 * i] = b"".join((b"\xff" * 3 if v >> (31 - b) & 1 else black) * 8 for b in range(32))
    return png(256, 256, rows)


def tile_index(path, query):
    q = {k: v[0] for k, v in parse_qs(query).items()}
    q.update(re.findall(r"(?<![A-Za-z])([xyz])=(\d+)", path))  # x=..&y=..&z=.. also in the path (Google style)
    if all(k in q and q[k].isdigit() for k in "xyz"):
        return int(q["z"]), int(q["x"]), int(q["y"])
    m = re.search(r"/(\d+)/(\d+)/(\d+)(?:\.\w+)?$", path)
    if m:
        return tuple(int(g) for g in m.groups())
    m = re.search(r"/[A-Za-z]+([0-3]+)(?:\.\w+)?$", path) or re.fullmatch(r"([0-3]+)", q.get("quadkey", "-"))
    if m:
        x = y = 0
        for d in map(int, m.group(1)):
            x, y = x * 2 + (d & 1), y * 2 + (d >> 1)
        return len(m.group(1)), x, y
    return None


class Handler(BaseHTTPRequestHandler):
    tls = None  # set once this connection is a CONNECT tunnel to the update server, answered over TLS here

    def do_CONNECT(self):
        if self.path != UPDATE_HOST + ":443" or not os.environ.get("STUB_CERT"):
            return self.send_error(404)
        self.send_response(200)
        self.end_headers()
        context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
        context.load_cert_chain(os.environ["STUB_CERT"], os.environ["STUB_KEY"])
        self.connection = context.wrap_socket(self.connection, server_side=True)
        self.rfile, self.wfile, self.tls = self.connection.makefile("rb"), self.connection.makefile("wb"), True
        self.close_connection = False  # the requests inside the tunnel follow on this connection

    def do_GET(self):
        url = urlsplit(self.path)
        host = (url.hostname or self.headers.get("Host", "").split(":")[0]).lower()
        if host == "checkip.dyndns.org" and url.path in ("", "/"):
            body = ("<html><head><title>Current IP Check</title></head><body>Current IP Address: %s</body></html>"
                    % self.client_address[0]).encode()
            return self.answer(body, "text/html")
        if host == UPDATE_HOST and self.tls and url.path.startswith(UPDATE_PREFIX):
            name = url.path[len(UPDATE_PREFIX):]
            file = os.path.join(os.environ.get("UPDATE_DIR", "."), name)
            if name and "/" not in name and ".." not in name and os.path.isfile(file):
                with open(file, "rb") as f:
                    return self.answer(f.read(), "text/xml" if name.endswith(".xml") else "application/octet-stream")
        idx = tile_index(url.path, url.query)
        if idx:
            return self.answer(tile(*idx), "image/png")
        self.send_error(404)

    def answer(self, body, ctype):
        self.send_response(200)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8089
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
