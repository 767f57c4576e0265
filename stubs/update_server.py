#!/usr/bin/env python3
# Stand-in for the vendor's update server at ReleaseInfo.UpgradeURL, asked by SysUp.NeedUpdate (and by
# LORMETO.Update.exe for the package); it serves a version and a package from this machine only.
"""Protocol (see Dradalor.Client.VideoToFlash/src/SysUp.cs):
  GET <any path ending in />   -> <Update><Version>V</Version><File>NAME</File><MD5>AB-CD-...</MD5></Update>
  GET <that path>NAME          -> the package's bytes
The MD5 is written as the program's ParamLists.GetMD5 writes it (upper-case hex pairs joined by '-').

Usage: python3 update_server.py [--version 5.1.0] [--package FILE] [--host localhost] [--port 0]
The first line printed is the update location; the program reads it from the environment:
  VIDEOTOFLASH_UPGRADE_URL=http://localhost:PORT/update/
"""
import argparse
import hashlib
import os
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer


def main():
    parser = argparse.ArgumentParser(description="Stand-in update server for VideoToFlash.exe")
    parser.add_argument("--version", default="5.1.0", help="newest version the server announces")
    parser.add_argument("--package", help="file served as the update package (default: a small generated one)")
    parser.add_argument("--host", default="localhost")
    parser.add_argument("--port", type=int, default=0, help="0 picks a free port")
    args = parser.parse_args()

    if args.package:
        name = os.path.basename(args.package)
        with open(args.package, "rb") as f:
            package = f.read()
    else:
        name = "setup-%s.exe" % args.version
        package = ("stand-in update package, version %s\n" % args.version).encode()
    md5 = "-".join("%02X" % b for b in hashlib.md5(package).digest())
    info = ('<?xml version="1.0" encoding="utf-8"?>\n<Update><Version>%s</Version><File>%s</File>'
            '<MD5>%s</MD5></Update>\n' % (args.version, name, md5)).encode()

    class Handler(BaseHTTPRequestHandler):
        def do_GET(self):
            path = self.path.split("?", 1)[0]
            if path.endswith("/"):
                self.reply(info, "text/xml")
            elif path.endswith("/" + name):
                self.reply(package, "application/octet-stream")
            else:
                self.send_error(404)

        def reply(self, body, content_type):
            self.send_response(200)
            self.send_header("Content-Type", content_type)
            self.send_header("Content-Length", str(len(body)))
            self.end_headers()
            self.wfile.write(body)

    server = ThreadingHTTPServer((args.host, args.port), Handler)
    print("http://%s:%d/update/" % (args.host, server.server_address[1]), flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass
    finally:
        server.server_close()


if __name__ == "__main__":
    main()
