# Stand-in for the highscore service's postScore.php and getHighscore.php; scores are kept in memory.
import hashlib
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qsl, urlsplit

secret = sys.argv[2] if len(sys.argv) > 2 else 'YOUR_SECRET_KEY'
tables = {}


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        form = dict(parse_qsl(self.rfile.read(int(self.headers['Content-Length'])).decode()))
        scores = tables.setdefault(form['gameid'], [])
        path = urlsplit(self.path).path
        if path.endswith('/postScore.php'):
            answer = 'refused'
            if hashlib.md5((form['name'] + form['score'] + secret).encode()).hexdigest() == form['hash']:
                scores.append(int(form['score']))
                answer = 'done'
        elif path.endswith('/getHighscore.php'):
            score = int(form['score'])
            answer = '%d-%d' % (1 + sum(s > score for s in scores), len(scores))
        else:
            return self.send_error(404)
        self.send_response(200)
        self.end_headers()
        self.wfile.write(answer.encode())


HTTPServer(('127.0.0.1', int(sys.argv[1])), Handler).serve_forever()
