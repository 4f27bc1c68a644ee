#!/usr/bin/python3
"""Stand-in for the customer's mail server (SMTP) that SupervisionTool sends alert and test mails to.

A real SMTP server on this machine built on Debian's python3-aiosmtpd: plain SMTP, implicit TLS or
STARTTLS (a self-signed certificate for localhost/127.0.0.1 is made at start with `openssl`),
AUTH PLAIN, LOGIN and CRAM-MD5 checked against the user and password given here (a wrong one gets
535), and every mail it accepts kept as one file (<time>-<n>.eml) in the given folder.

  /usr/bin/python3 stubs/smtp_server.py --port 2525 --mode plain --user USER --password PASS --folder DIR
"""
import argparse
import asyncio
import hashlib
import hmac
import itertools
import logging
import os
import secrets
import shutil
import signal
import ssl
import subprocess
import tempfile
import time

from aiosmtpd.smtp import SMTP, AuthResult, LoginPassword

# aiosmtpd itself logs a deprecation notice at each AUTH
logging.getLogger("mail.log").addFilter(lambda record: "login_data" not in record.getMessage())


class Handler:
    def __init__(self, args):
        self.args = args
        self.count = itertools.count(1)

    def check(self, login, password):
        return login == self.args.user.encode() and password == self.args.password.encode()

    def authenticator(self, server, session, envelope, mechanism, auth_data):
        ok = isinstance(auth_data, LoginPassword) and self.check(auth_data.login, auth_data.password)
        return AuthResult(success=ok, handled=False)

    async def auth_CRAM__MD5(self, server, args):
        challenge = f"<{secrets.token_hex(8)}.{int(time.time())}@localhost>".encode()
        answer = await server.challenge_auth(challenge)
        if not isinstance(answer, bytes):
            return AuthResult(success=False)  # challenge_auth has already answered 501
        login, _, digest = answer.rpartition(b" ")
        expected = hmac.new(self.args.password.encode(), challenge, hashlib.md5).hexdigest().encode()
        ok = login == self.args.user.encode() and hmac.compare_digest(digest, expected)
        return AuthResult(success=ok, handled=False, auth_data=login)

    async def handle_DATA(self, server, session, envelope):
        name = f"{time.strftime('%Y%m%d%H%M%S')}-{next(self.count):04d}.eml"
        head = f"X-Envelope-From: {envelope.mail_from}\r\nX-Envelope-To: {', '.join(envelope.rcpt_tos)}\r\n"
        path = os.path.join(self.args.folder, name)
        with open(path + ".part", "wb") as f:
            f.write(head.encode() + envelope.original_content)
        os.replace(path + ".part", path)
        print("received", path, flush=True)
        return "250 OK"


class OneWriteSMTP(SMTP):
    """Writes a multi-line reply (250-...) in one piece with its last line, as mail servers do."""
    _pending = b""

    async def push(self, status):
        line = (status.encode() if isinstance(status, str) else status) + b"\r\n"
        if line[3:4] == b"-":
            self._pending += line
            return
        line, self._pending = self._pending + line, b""
        self._writer.write(line)
        await self._writer.drain()


def make_tls_context(cert_path, folder):
    key = os.path.join(folder, "server.key")
    subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "30",
                    "-keyout", key, "-out", cert_path, "-subj", "/CN=localhost",
                    "-addext", "subjectAltName=DNS:localhost,DNS:127.0.0.1,IP:127.0.0.1"],
                   check=True, capture_output=True)
    context = ssl.create_default_context(ssl.Purpose.CLIENT_AUTH)
    context.load_cert_chain(cert_path, key)
    return context


def trust(cert_path, folder):
    os.makedirs(folder, exist_ok=True)
    name = subprocess.run(["openssl", "x509", "-noout", "-subject_hash", "-in", cert_path],
                          check=True, capture_output=True, text=True).stdout.strip()
    n = 0
    while os.path.exists(os.path.join(folder, f"{name}.{n}")):
        n += 1
    path = os.path.join(folder, f"{name}.{n}")
    shutil.copyfile(cert_path, path)
    print("trusted", path, flush=True)
    return path


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument("--host", default="127.0.0.1")
    parser.add_argument("--port", type=int, default=2525)
    parser.add_argument("--mode", choices=["plain", "tls", "starttls"], default="plain")
    parser.add_argument("--user", required=True)
    parser.add_argument("--password", required=True)
    parser.add_argument("--folder", required=True, help="where each received mail is kept")
    parser.add_argument("--cert", help="where the certificate (PEM) is written; default a temp file")
    parser.add_argument("--trust-dir", help="also put the certificate into this OpenSSL hashed folder "
                        "(Mono: ~/.config/.mono/new-certs/Trust) until the server stops")
    args = parser.parse_args()
    os.makedirs(args.folder, exist_ok=True)

    keys, trusted = tempfile.mkdtemp(prefix="smtp_stub_"), None
    try:
        context = None
        if args.mode != "plain":
            cert = args.cert or os.path.join(keys, "server.crt")
            context = make_tls_context(cert, keys)
            print("certificate", cert, flush=True)
            if args.trust_dir:
                trusted = trust(cert, args.trust_dir)

        handler = Handler(args)

        def factory():
            return OneWriteSMTP(handler, hostname="localhost", authenticator=handler.authenticator,
                                auth_require_tls=False,
                                tls_context=context if args.mode == "starttls" else None)

        loop = asyncio.new_event_loop()
        server = loop.run_until_complete(loop.create_server(
            factory, args.host, args.port, ssl=context if args.mode == "tls" else None))
        print(f"listening {args.host}:{args.port} mode={args.mode}", flush=True)
        loop.add_signal_handler(signal.SIGTERM, loop.stop)
        try:
            loop.run_forever()
        except KeyboardInterrupt:
            pass
        server.close()
    finally:
        shutil.rmtree(keys)
        if trusted:
            os.remove(trusted)


if __name__ == "__main__":
    main()
