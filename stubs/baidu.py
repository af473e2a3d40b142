#!/usr/bin/env python3
"""Stand-in for Baidu's web search, which cannot be reached from here.

    python3 stubs/baidu.py PORT INDEXFILE

serves HTTP on 127.0.0.1:PORT. The program reaches it through a setting, not a code change:
WebClient honours http_proxy=http://127.0.0.1:PORT (with no_proxy=127.0.0.1,localhost for the
pages themselves), so a search comes in as GET http://www.baidu.com/s?wd=<escaped URL>.
INDEXFILE lists the URLs that this search has indexed, one a line, read afresh for each request.
A query finds the indexed URLs that contain it (the scheme and case aside): the answer shows the
result count and each URL as Baidu shows it, before its snapshot link; with no result it answers
the "nothing found" page.
"""
import html
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit


def shown(url):
    """The URL as the result list shows it: lowercase, without http://."""
    url = url.strip().lower()
    return url[len("http://"):] if url.startswith("http://") else url


class Search(BaseHTTPRequestHandler):
    def do_GET(self):
        query = parse_qs(urlsplit(self.path).query).get("wd", [""])[0]
        with open(sys.argv[2], encoding="utf-8") as index:
            found = [shown(line) for line in index if line.strip() and shown(query) in shown(line)]
        text = html.escape(query)
        body = "<html><head><title>百度搜索_%s</title></head><body>\n" % text
        if found:
            body += '<div><span class="nums" style="margin-left:120px">百度为您找到相关结果约%d个</span></p></div>\n' % len(found)
            for url in found:
                body += ('<div class="result"><span class="g"><b>%s</b> %s  </span> - <a href="http://cache.baidu.com/c?wd=%s"'
                         '  target="_blank"  class="m"> 百度快照</a></div>\n' % (html.escape(url), html.escape(url), text))
        else:
            body += ('<p>抱歉，没有找到与<span style="font-family:宋体">“</span><em>%s</em>'
                     '<span style="font-family:宋体">”</span>相关的网页。</p>\n' % text)
        data = (body + "</body></html>\n").encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/html; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Search).serve_forever()
