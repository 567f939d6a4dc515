# Stand-in for the speaking-practice site http://www.learnportal.example: serves the pages of this
# folder on a loopback port, also to requests sent to it as a proxy (the path is taken from the URL).
import functools
import http.server
import os
import sys
import urllib.parse


class Site(http.server.SimpleHTTPRequestHandler):
    def do_GET(self):
        self.path = urllib.parse.urlsplit(self.path).path or "/"
        super().do_GET()


port = int(sys.argv[1]) if len(sys.argv) > 1 else 8765
site = functools.partial(Site, directory=os.path.dirname(os.path.abspath(__file__)))
http.server.ThreadingHTTPServer(("127.0.0.1", port), site).serve_forever()
