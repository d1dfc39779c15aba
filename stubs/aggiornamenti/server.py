#!/usr/bin/env python3
"""Stand-in for the update web server (host fisso di WebUpdateService): un piccolo server HTTP che
serve la cartella accanto a questo file. Il programma lo raggiunge come proxy (http_proxy), quindi
le richieste arrivano con l'URL completo: si usa solo il percorso. Lo ZIP del software si crea
all'avvio dal file di versione. Uso: server.py PORTA"""
import http.server, io, os, sys, urllib.parse, zipfile

CARTELLA = os.path.dirname(os.path.abspath(__file__))


class Gestore(http.server.SimpleHTTPRequestHandler):
    def __init__(self, *a, **k):
        super().__init__(*a, directory=CARTELLA, **k)

    def translate_path(self, path):
        return super().translate_path(urllib.parse.urlsplit(path).path or "/")


def zip_software():
    dati = io.BytesIO()
    with zipfile.ZipFile(dati, "w") as z:
        z.write(os.path.join(CARTELLA, "software_firmware_info", "get_sw_fw_ver.php"), "versione.txt")
    with open(os.path.join(CARTELLA, "software_firmware_info", "software_mc_608_upgrade.zip"), "wb") as f:
        f.write(dati.getvalue())


if __name__ == "__main__":
    zip_software()
    http.server.ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Gestore).serve_forever()
