#!/usr/bin/env python3
"""Stand-in for the vendor's licensing server (on_wechoid.php), for runs on this machine only.

It takes the POST that Services.to_url_http builds (the fields are in the query, the body is empty)
and writes the mail that the licensing desk would get into an outbox folder: one
"key : [value]" line per field, sorted, with Identity_Mail as the reply address and zz_Mailto as a
copy when present. It replies "1 - MAIL SENT.", or an error text when Lock_Code or Identity_Mail is
missing or empty. Other methods, such as a proxy's CONNECT, get an error status.

Usage: licensing_server.py PORT OUTBOX_FOLDER  (listens on 127.0.0.1)
"""
import email.message
import http.server
import os
import sys
import time
import urllib.parse


class LicensingHandler(http.server.BaseHTTPRequestHandler):
    outbox = "."

    def reply(self, status, text):
        body = text.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "text/html; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_POST(self):
        # Through a proxy the request line holds the whole URL, otherwise only the path.
        url = urllib.parse.urlsplit(self.path)
        self.rfile.read(int(self.headers.get("Content-Length") or 0))
        if not url.path.endswith("/on_wechoid.php"):
            self.reply(404, "0 - NOT FOUND.")
            return

        fields = dict(urllib.parse.parse_qsl(url.query, keep_blank_values=True))
        missing = [key for key in ("Lock_Code", "Identity_Mail") if not fields.get(key)]
        if missing:
            self.reply(200, "0 - ERROR: missing " + ", ".join(missing))
            return

        mail = email.message.EmailMessage()
        mail["To"] = "licensing-desk@localhost"
        mail["Reply-To"] = fields["Identity_Mail"]
        if fields.get("zz_Mailto"):
            mail["Cc"] = fields["zz_Mailto"]
        mail["Subject"] = "Locking data from " + fields.get("Identity_Name", "")
        mail.set_content("".join(line + "\n" for line in sorted(
            "%s : [%s]" % (key, value) for key, value in fields.items())))

        name = "%s-%d.eml" % (time.strftime("%Y%m%d-%H%M%S"), time.time_ns() % 1000000)
        with open(os.path.join(self.outbox, name), "wb") as file:
            file.write(bytes(mail))
        self.reply(200, "1 - MAIL SENT.")


def main():
    port, outbox = int(sys.argv[1]), sys.argv[2]
    os.makedirs(outbox, exist_ok=True)
    LicensingHandler.outbox = outbox
    server = http.server.HTTPServer(("127.0.0.1", port), LicensingHandler)
    print("licensing server stand-in on 127.0.0.1:%d, outbox %s" % (port, outbox), flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
