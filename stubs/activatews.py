#!/usr/bin/env python3
"""Stand-in for the activation web service, for running and testing on this machine.

It answers the one SOAP call the program makes, GetCurrentDateTime, with this machine's
date and time taken at each call. It decides nothing about licences or activation.
App.config points the program at it: http://127.0.0.1:8719/service.asmx
"""
from datetime import datetime
from http.server import BaseHTTPRequestHandler, HTTPServer

RESPONSE = """<?xml version="1.0" encoding="utf-8"?>
<soap:Envelope xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/"><soap:Body>
<GetCurrentDateTimeResponse xmlns="http://tempuri.org/"><GetCurrentDateTimeResult>{0}</GetCurrentDateTimeResult></GetCurrentDateTimeResponse>
</soap:Body></soap:Envelope>"""


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        self.rfile.read(int(self.headers.get("Content-Length", 0)))
        if "GetCurrentDateTime" not in self.headers.get("SOAPAction", ""):
            self.send_error(404)
            return
        body = RESPONSE.format(datetime.now().isoformat(timespec="seconds")).encode()
        self.send_response(200)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


HTTPServer(("127.0.0.1", 8719), Handler).serve_forever()
