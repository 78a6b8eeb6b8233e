#!/usr/bin/env python3
# Stand-in for the game author's update server (updates.gameauthor.example), which cannot be had.
# Serves the files of a folder (stubs/updates by default) by the request's path on 127.0.0.1,
# and 404 for anything else. Requests in absolute form, as sent through http_proxy, are answered
# by the URL's path.
# Usage: python3 stubs/update_server.py [PORT [FOLDER]]
import http.server
import os
import sys
import urllib.parse

PORT = int(sys.argv[1]) if len(sys.argv) > 1 else 8080
ROOT = sys.argv[2] if len(sys.argv) > 2 else os.path.join(os.path.dirname(os.path.abspath(__file__)), "updates")


class Handler(http.server.SimpleHTTPRequestHandler):
    def __init__(self, *args, **kwargs):
        super().__init__(*args, directory=ROOT, **kwargs)

    def translate_path(self, path):
        return super().translate_path(urllib.parse.urlsplit(path).path)

    def list_directory(self, path):
        self.send_error(404)


http.server.ThreadingHTTPServer(("127.0.0.1", PORT), Handler).serve_forever()
