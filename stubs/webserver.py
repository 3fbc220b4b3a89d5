#!/usr/bin/env python3
"""Stand-in for the game site's web server, which this repository does not hold.

Answers what the launcher's Web class calls (the paths of Config.URLs), serves the download
catalogue (every file under stubs/catalogue/<category>/) and /public/client/version.txt for the
Updater. Users are given on the command line; scores are kept in memory while it runs.

Usage: python3 stubs/webserver.py PORT CLIENT_VERSION USER:PASSWORD [USER:PASSWORD ...]
Bound to 127.0.0.1 only.
"""
import json, os, secrets, sys, urllib.parse
from datetime import datetime
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

CATALOGUE = os.path.join(os.path.dirname(os.path.abspath(__file__)), 'catalogue')
port, version = int(sys.argv[1]), sys.argv[2]
users = dict(arg.split(':', 1) for arg in sys.argv[3:])
keys = {}    # username -> key given at sign-in
scores = []  # every score sent, with its user and share flag


class Handler(BaseHTTPRequestHandler):
    def answer(self, status, body, kind='application/json'):
        data = body if isinstance(body, bytes) else json.dumps(body).encode()
        self.send_response(status)
        self.send_header('Content-Type', kind)
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        path = urllib.parse.unquote(self.path)
        if path == '/public/client/version.txt':
            return self.answer(200, version.encode(), 'text/plain')
        if path.startswith('/public/games/'):
            file = os.path.realpath(os.path.join(CATALOGUE, path[len('/public/games/'):]))
            if file.startswith(CATALOGUE + os.sep) and os.path.isfile(file):
                with open(file, 'rb') as f:
                    return self.answer(200, f.read(), 'application/octet-stream')
        self.answer(404, {'error': 'not found'})

    def do_POST(self):
        form = urllib.parse.parse_qs(self.rfile.read(int(self.headers.get('Content-Length', 0))).decode())
        form = {name: values[0] for name, values in form.items()}
        if self.path == '/desktopclient/login':
            name = form.get('username')
            if name not in users or users[name] != form.get('password'):
                return self.answer(401, {'error': 'wrong username or password'})
            keys[name] = secrets.token_hex(16)
            return self.answer(200, {'key': keys[name]})
        if self.path == '/games/view':
            return self.answer(200, self.catalogue(form.get('category', 'all')))
        user = form.get('username')
        if user not in keys or keys[user] != form.get('key'):
            return self.answer(401, {'error': 'not signed in'})
        if self.path == '/desktopclient/savescore':
            scores.append({'user': user, 'share': form.get('share') == 'True', 'GameName': form['game'],
                           'Score': form['score'], 'TimeFinished': form['time'],
                           'DateScored': datetime.now().isoformat(timespec='seconds')})
            return self.answer(200, {'saved': True})
        if self.path == '/desktopclient/viewgamescore':
            game = form.get('game')
            return self.answer(200, [{k: s[k] for k in ('GameName', 'Score', 'TimeFinished', 'DateScored')}
                                     for s in scores if s['user'] == user and game in (None, s['GameName'])])
        self.answer(404, {'error': 'not found'})

    def catalogue(self, category):
        host = 'http://127.0.0.1:%d/public/games/' % port
        return [{'Name': os.path.splitext(file)[0], 'DirectDownloadLink': host + urllib.parse.quote(cat + '/' + file)}
                for cat in sorted(os.listdir(CATALOGUE)) if category in ('all', cat)
                for file in sorted(os.listdir(os.path.join(CATALOGUE, cat)))]


ThreadingHTTPServer(('127.0.0.1', port), Handler).serve_forever()
