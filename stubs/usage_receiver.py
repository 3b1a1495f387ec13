#!/usr/bin/env python3
"""Stand-in for the usage-report receiver at http://down.example/softdown/.

FrmStart.SendUseInfo posts the usage counters there through LibNet.Net.SendData: a
GB2312-encoded application/x-www-form-urlencoded body (DoType, MacCode, Calc, Img, YuCe,
SetCode, Help). This server accepts that POST on 127.0.0.1 and appends the decoded fields,
one report a line, to a log file.

    sudo python3 stubs/usage_receiver.py --port 80 --log /tmp/usage.log

with the line "127.0.0.1 down.example" in /etc/hosts.
"""
import argparse
import datetime
import http.server
import urllib.parse


class Handler(http.server.BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"  # answers the client's "Expect: 100-continue"

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        fields = urllib.parse.parse_qsl(body.decode("gb2312", "replace"),
                                        keep_blank_values=True, encoding="gb2312")
        with open(self.server.log, "a", encoding="utf-8") as f:
            f.write(datetime.datetime.now().isoformat(timespec="seconds") + " " + self.path + " "
                    + " ".join(k + "=" + v for k, v in fields) + "\n")
        reply = b"ok"
        self.send_response(200)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(reply)))
        self.end_headers()
        self.wfile.write(reply)


def main():
    p = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    p.add_argument("--port", type=int, default=80)
    p.add_argument("--log", default="usage.log")
    a = p.parse_args()
    server = http.server.ThreadingHTTPServer(("127.0.0.1", a.port), Handler)
    server.log = a.log
    server.serve_forever()


if __name__ == "__main__":
    main()
