# Stand-in for ImgHostr (imagehost.example), the product's own image host: login, uploads, OCR, search by image, snip information.
# Run: python3 stubs/ImgHostr/server.py [port] [folder] -> prints its base address (port 0 picks a free port);
# then set imgHostrUrl to it. Files, accounts and snip information are kept in folder; OCR runs Debian's tesseract.
import json, os, re, subprocess, sys, tempfile, uuid
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qsl, quote, urlsplit

folder = sys.argv[2] if len(sys.argv) > 2 else tempfile.mkdtemp()
accounts_file = os.path.join(folder, "accounts.json")
SEARCH = {"google": "https://lens.google.com/uploadbyurl?url=", "amazon": "https://www.amazon.com/stylesnap?url="}


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"  # answers .NET's "Expect: 100-continue" at once

    def reply(self, code, text, kind="text/plain; charset=utf-8"):
        body = text if isinstance(text, bytes) else text.encode()
        self.send_response(code)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        path = os.path.join(folder, os.path.basename(urlsplit(self.path).path))
        if os.path.isfile(path) and not path.endswith(".json"):
            return self.reply(200, open(path, "rb").read(), "image/" + path.rsplit(".", 1)[-1])
        self.reply(404, "err:Not found")

    def do_POST(self):
        url = urlsplit(self.path)
        page, query = url.path.strip("/"), dict(parse_qsl(url.query))
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        boundary = re.search(r"boundary=(\S+)", self.headers.get("Content-Type", ""))
        form, data, ext = {}, None, ".png"
        if boundary:  # one file, as WebClient.UploadFile sends it
            start = body.index(b"\r\n\r\n") + 4
            data = body[start:body.rindex(b"\r\n--" + boundary.group(1).encode())]
            ext = os.path.splitext(re.search(rb'filename="([^"]*)"', body[:start]).group(1).decode())[1] or ext
        else:
            form = dict(parse_qsl(body.decode()))
        accounts = json.load(open(accounts_file)) if os.path.exists(accounts_file) else {}
        base = "http://%s:%d/" % self.server.server_address

        if page == "login.php":
            email, password = form.get("email", ""), form.get("password", "")
            if not email or not password:
                return self.reply(400, "err:Email and password are required")
            if email in accounts and accounts[email][0] != password:
                return self.reply(401, "err:Wrong email or password")
            accounts.setdefault(email, [password, uuid.uuid4().hex])
            json.dump(accounts, open(accounts_file, "w"))
            return self.reply(200, "apiKey:" + accounts[email][1])
        if page == "save-information.php":
            snip = os.path.join(folder, os.path.basename(form.get("snipkey", "")))
            if query.get("apikey") not in [key for _, key in accounts.values()]:
                return self.reply(401, json.dumps({"error": "Please login and try again."}), "application/json")
            if not os.path.isfile(snip):
                return self.reply(404, json.dumps({"error": "Snip not found."}), "application/json")
            json.dump({k: form.get(k, "") for k in ("title", "description")}, open(snip + ".json", "w"))
            return self.reply(200, json.dumps({"success": "Saved"}), "application/json")
        if page not in ("upload.php", "upload-gif.php", "save-video.php", "ocr.php", "search-by-image.php"):
            return self.reply(404, "err:Unknown call")
        if not data:
            return self.reply(400, "err:No file")
        name = uuid.uuid4().hex[:10] + ext
        open(os.path.join(folder, name), "wb").write(data)
        link = base + name
        if page == "save-video.php":
            return self.reply(200, "url:" + link)
        if page == "ocr.php":
            try:
                ocr = subprocess.run(["tesseract", os.path.join(folder, name), "stdout"], capture_output=True)
            except OSError as ex:
                return self.reply(500, "err:" + str(ex))
            if ocr.returncode != 0:
                return self.reply(500, "err:" + ocr.stderr.decode(errors="replace"))
            return self.reply(200, ocr.stdout.decode().strip())
        if page == "search-by-image.php":
            if query.get("service") not in SEARCH:
                return self.reply(400, "err:Unknown service")
            return self.reply(200, SEARCH[query["service"]] + quote(link, safe=""))
        self.reply(200, link)


server = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 8765), Handler)
print("http://127.0.0.1:%d/" % server.server_address[1], flush=True)
server.serve_forever()
