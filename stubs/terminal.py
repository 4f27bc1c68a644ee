#!/usr/bin/env python3
"""Stand-in for the intercom terminals (devices) that SupervisionTool supervises.

It stands in for the terminals' own services, the two that the program calls:
- the SS and SV TCP ports (read-only settings TCP_PORT_NUMBER_SS / TCP_PORT_NUMBER_SV) that
  NetworkCommon.ConfirmTcpTroubleAbnormal asks for the fault state: a WarningConfirm request
  (type 000e, on the SS port) gets a 010E reply, a BreakdownConfirmResult request (type 0018, on
  the SV port) gets a 0118 reply, in the byte layout NetworkCommon.ConversionReceiveMsg reads;
- GetRecordingList.cgi over HTTPS (self-signed certificate made at start with the openssl
  command) that SMTPCommon.CgiRecordingListget reads.
Each terminal listens at its own address (127.0.0.x, or an IPv6 address) taken from a JSON file
the run writes. The file is read again for every request, so a run can change the answers.

Request (94 bytes): type(2) ID(44, base64, NUL padded) PW(44, base64) reserved(3) function(1).
Reply header (8 bytes): type(2) result code(2) item count(4, big endian), then
  010E: fault-room flag(1: 00 none / 01 present) [waiting count(2) + 16 bytes per address]
  0118: text(64) text(44) text(44) mounted-part bits(2) faulty-part bits(2)
  SV error notice: type 00 00 (high byte 00 = not a response), result 0000, count 0.

JSON file:
{
  "terminals": {
    "127.0.0.11": {
      "id": "admin", "pw": "admin",           # admin ID/password (SS request and CGI); checked if given
      "trouble_id": "sv", "trouble_pw": "sv", # SV request ID/password; checked if given
      "result": "0000",                       # result code to give: 0000 (normal), 0001, 0002, 0003
      "waiting": ["127.0.0.21"],              # SS: addresses of fault rooms waiting (none = normal)
      "mount": 16383, "fault": 6,             # SV: mounted part bits and faulty part bits
      "texts": ["name", "", ""],              # SV: the three text fields
      "sv_error": false,                      # SV: answer with an SV error notice
      "split": 8,                             # SS/SV: send the reply in two TCP segments, this many bytes first
      "no_reply": false,                      # SS/SV: close the connection without a reply
      "recordings": "/path/to/folder"         # CGI: folder whose files are the recordings
    }
  }
}
A wrong ID or password gives result 0002 (TCP) or Return=21 (CGI).

Usage: terminal.py CONFIG.json SS_PORT SV_PORT [HTTPS_PORT (default 443, 0 = none)]
Prints "ready" once every port is listening; runs until killed.
"""
import base64
import datetime
import http.server
import json
import os
import socket
import socketserver
import ssl
import struct
import subprocess
import sys
import tempfile
import threading
import time
import urllib.parse

CONFIG = sys.argv[1]
SS_PORT = int(sys.argv[2])
SV_PORT = int(sys.argv[3])
HTTPS_PORT = int(sys.argv[4]) if len(sys.argv) > 4 else 443


def terminal(address):
    with open(CONFIG, encoding="utf-8") as f:
        return json.load(f)["terminals"].get(address, {})


def field(data, start, size):
    return data[start:start + size].rstrip(b"\0")


def pack_address(text):
    if ":" in text:
        return socket.inet_pton(socket.AF_INET6, text)
    return socket.inet_aton(text) + bytes(12)


def reply(address, port, request):
    """Builds the reply a terminal gives to one request, or None for a request it does not serve."""
    msg_type = request[0:2]
    user = base64.b64decode(field(request, 2, 44) or b"").decode("utf-8")
    password = base64.b64decode(field(request, 46, 44) or b"").decode("utf-8")
    term = terminal(address)
    if term.get("no_reply"):
        return None
    if port == SS_PORT and msg_type == b"\x00\x0e":
        keys, reply_type = ("id", "pw"), b"\x01\x0e"
    elif port == SV_PORT and msg_type == b"\x00\x18":
        keys, reply_type = ("trouble_id", "trouble_pw"), b"\x01\x18"
        if term.get("sv_error"):
            return bytes(8)
    else:
        return None
    result = term.get("result", "0000")
    if (keys[0] in term and term[keys[0]] != user) or (keys[1] in term and term[keys[1]] != password):
        result = "0002"
    if result != "0000":
        return reply_type + bytes.fromhex(result) + struct.pack(">I", 0)
    if reply_type == b"\x01\x0e":
        waiting = term.get("waiting", [])
        body = b"\x01" + struct.pack(">H", len(waiting)) + b"".join(pack_address(a) for a in waiting) if waiting else b"\x00"
        return reply_type + bytes(2) + struct.pack(">I", len(waiting)) + body
    texts = (term.get("texts") or [address, "", ""]) + ["", ""]
    body = b"".join(t.encode("utf-8")[:n].ljust(n, b"\0") for t, n in zip(texts, (64, 44, 44)))
    body += struct.pack(">HH", term.get("mount", 0), term.get("fault", 0))
    return reply_type + bytes(2) + struct.pack(">I", 1) + body


class TcpHandler(socketserver.BaseRequestHandler):
    def handle(self):
        self.request.settimeout(5)
        data = b""
        try:
            while len(data) < 94:
                chunk = self.request.recv(94 - len(data))
                if not chunk:
                    break
                data += chunk
        except socket.timeout:
            pass
        address, port = self.server.server_address[:2]
        answer = reply(address, port, data) if len(data) >= 94 else None
        print("tcp %s:%d type=%s -> %s" % (address, port, data[:2].hex(), answer[:4].hex() if answer else "none"), flush=True)
        if answer:
            split = terminal(address).get("split", 0)
            if split:
                self.request.sendall(answer[:split])
                time.sleep(0.2)
            self.request.sendall(answer[split:])


def recording_list(address, query):
    """The GetRecordingList.cgi answer: Return=, ListCount: and one line per file of the folder."""
    term = terminal(address)
    params = urllib.parse.parse_qs(query, keep_blank_values=True)
    if "ID" not in params or "PW" not in params:
        return "Return=22\n"
    if params["ID"][0] != term.get("id", params["ID"][0]) or params["PW"][0] != term.get("pw", params["PW"][0]):
        return "Return=21\n"
    folder = term.get("recordings")
    if not folder or not os.path.isdir(folder):
        return "Return=1\n"
    names = sorted(os.listdir(folder), key=lambda n: os.path.getmtime(os.path.join(folder, n)))
    lines = ["Return=0", "ListCount:%d" % len(names)]
    for number, name in enumerate(names, 1):
        stamp = datetime.datetime.fromtimestamp(os.path.getmtime(os.path.join(folder, name)))
        lines.append("CaseNo:%d,PageNo:1,Date:%s,Time:%s,FileName:%s"
                     % (number, stamp.strftime("%Y/%m/%d"), stamp.strftime("%H:%M:%S"), name))
    return "\n".join(lines) + "\n"


class CgiHandler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        path, _, query = self.path.partition("?")
        if path != "/GetRecordingList.cgi":
            self.send_error(404)
            return
        body = recording_list(self.server.server_address[0], query).encode("utf-8")
        print("cgi %s %s -> %s" % (self.server.server_address[0], path, body.split(b"\n")[0].decode()), flush=True)
        self.send_response(200)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, *args):
        pass


def server(cls, handler, address, port):
    family = socket.AF_INET6 if ":" in address else socket.AF_INET
    srv_class = type("Server", (socketserver.ThreadingMixIn, cls),
                     {"address_family": family, "allow_reuse_address": True, "daemon_threads": True})
    return srv_class((address, port), handler)


def main():
    with open(CONFIG, encoding="utf-8") as f:
        addresses = list(json.load(f)["terminals"])
    servers = []
    for address in addresses:
        servers.append(server(socketserver.TCPServer, TcpHandler, address, SS_PORT))
        servers.append(server(socketserver.TCPServer, TcpHandler, address, SV_PORT))
    if HTTPS_PORT:
        folder = tempfile.mkdtemp(prefix="terminal-cert-")
        cert, key = os.path.join(folder, "cert.pem"), os.path.join(folder, "key.pem")
        subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "2",
                        "-subj", "/CN=terminal", "-keyout", key, "-out", cert],
                       check=True, stdout=subprocess.DEVNULL, stderr=subprocess.DEVNULL)
        context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
        context.load_cert_chain(cert, key)
        for address in addresses:
            https = server(http.server.HTTPServer, CgiHandler, address, HTTPS_PORT)
            https.socket = context.wrap_socket(https.socket, server_side=True)
            servers.append(https)
    for srv in servers:
        threading.Thread(target=srv.serve_forever, daemon=True).start()
    print("ready", flush=True)
    threading.Event().wait()


if __name__ == "__main__":
    main()
