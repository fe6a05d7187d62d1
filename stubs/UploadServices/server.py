# Stand-in for the upload chain's services: Imgur, ImgBB, ImageShack, Dropbox, Flickr (with its OAuth 1.0a steps), Google
# Drive (with Google's token endpoint), Amazon S3 (path-style) and a web service, all on one address.
# Run: python3 stubs/UploadServices/server.py [port] -> prints its base address (port 0 picks a free port); set the
# uploadServicesAddress setting to it (and webrequestAddress to <address>upload.php). It takes only the key "stub-key",
# the token "stub-token", the secret "stub-secret" and Flickr's code "123-456-789" (shown at /services/oauth/authorize);
# it keeps each uploaded file and serves it back under the link it answers with. /last-fields shows the web service's fields.
import json, re, sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qsl, unquote, urlsplit

KEY, TOKEN, SECRET, CODE = "stub-key", "stub-token", "stub-secret", "123-456-789"
files, buckets, last_fields = {}, set(), {}
S3_ERROR = '<?xml version="1.0" encoding="UTF-8"?>\n<Error><Code>%s</Code><Message>%s</Message></Error>'


def param(head, name):
    """A parameter of a header (Content-Type's boundary, Content-Disposition's name), quoted or not."""
    found = re.search(r"\b" + name + r'="?([^";\r\n]+)', head or "")
    return found and found.group(1)


def parts(body, kind):
    """The parts of a multipart body as (headers, content)."""
    boundary = param(kind, "boundary")
    if not boundary:
        return []
    chunks = body.split(b"--" + boundary.encode())[1:]
    return [(h.decode("latin-1"), c) for h, _, c in (p[2:-2].partition(b"\r\n\r\n") for p in chunks if not p.startswith(b"--"))]


def unchunk(body):
    """The data of an aws-chunked body: chunks of "hex size[;chunk-signature=...]" CRLF data CRLF, until size 0."""
    data, at = b"", 0
    while True:
        line = body.index(b"\r\n", at)
        size = int(body[at:line].split(b";")[0], 16)
        if size == 0:
            return data
        data, at = data + body[line + 2:line + 2 + size], line + 4 + size


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"  # answers .NET's "Expect: 100-continue" at once

    def reply(self, code, body, kind="application/json"):
        body = body if isinstance(body, bytes) else (body if isinstance(body, str) else json.dumps(body)).encode()
        self.send_response(code)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        if self.command != "HEAD":
            self.wfile.write(body)

    def store(self, name, data):
        files["/files/" + name] = data
        return "http://%s:%d/files/%s" % (self.server.server_address + (name,))

    def do_GET(self):
        url = urlsplit(self.path)
        path, body, kind = unquote(url.path), self.rfile.read(int(self.headers.get("Content-Length") or 0)), self.headers.get("Content-Type", "")
        fields = dict(parse_qsl(url.query))
        if kind.startswith("application/x-www-form-urlencoded"):
            fields.update(parse_qsl(body.decode()))
        form = parts(body, kind)
        fields.update((param(h, "name"), c.decode("latin-1")) for h, c in form if param(h, "name") and not param(h, "filename"))
        upload = next(((param(h, "filename"), c) for h, c in form if param(h, "filename")), None)
        auth = self.headers.get("Authorization", "")
        bearer = auth == "Bearer " + TOKEN
        flickr = fields.get("oauth_consumer_key") == KEY and "oauth_signature" in fields
        dropbox_error = {"error_summary": "invalid_access_token/", "error": {".tag": "invalid_access_token"}}

        if self.command == "GET" and path in files:
            return self.reply(200, files[path], "application/octet-stream")
        if path == "/last-fields":
            return self.reply(200, last_fields)
        if path == "/3/image":  # Imgur
            if auth != "Client-ID " + KEY:
                return self.reply(403, {"data": {"error": "Invalid client_id", "request": path, "method": "POST"}, "success": False, "status": 403})
            return self.reply(200, {"data": {"link": self.store(*upload)}, "success": True, "status": 200})
        if path == "/1/upload":  # ImgBB
            if fields.get("key") != KEY:
                return self.reply(400, {"status_code": 400, "error": {"message": "Invalid API v1 key.", "code": 100}, "status_txt": "Bad Request"})
            return self.reply(200, {"data": {"url": self.store(*upload)}, "success": True, "status": 200})
        if path == "/v2/images":  # ImageShack: the direct link comes without its scheme
            if fields.get("api_key") != KEY:
                return self.reply(200, {"success": False, "error": {"error_code": 2, "error_message": "Invalid API key"}})
            return self.reply(200, {"success": True, "result": {"images": [{"direct_link": self.store(*upload)[7:]}]}})
        if path == "/2/files/upload":  # Dropbox
            if not bearer:
                return self.reply(401, dropbox_error)
            target = json.loads(self.headers["Dropbox-API-Arg"])["path"]
            self.store(target.split("/")[-1], body)
            return self.reply(200, {"name": target.split("/")[-1], "path_display": target, "id": "id:%d" % len(files)})
        if path == "/2/sharing/create_shared_link_with_settings":
            if not bearer:
                return self.reply(401, dropbox_error)
            name = json.loads(body)["path"].split("/")[-1]
            return self.reply(200, {".tag": "file", "name": name, "url": "http://%s:%d/files/" % self.server.server_address + name + "?dl=0"})
        if path == "/services/oauth/request_token":  # Flickr
            if not flickr:
                return self.reply(401, "oauth_problem=consumer_key_unknown", "text/plain")
            return self.reply(200, "oauth_callback_confirmed=true&oauth_token=request-token&oauth_token_secret=request-secret", "text/plain")
        if path == "/services/oauth/authorize":
            return self.reply(200, "Enter this code in the application: " + CODE, "text/plain")
        if path == "/services/oauth/access_token":
            if not flickr or fields.get("oauth_token") != "request-token" or fields.get("oauth_verifier") != CODE:
                return self.reply(401, "oauth_problem=token_rejected", "text/plain")
            return self.reply(200, "fullname=Stub&oauth_token=%s&oauth_token_secret=%s&user_nsid=1%%40N00&username=stub" % (TOKEN, SECRET), "text/plain")
        if path == "/services/upload/":
            if not flickr or fields.get("oauth_token") != TOKEN:
                return self.reply(200, '<?xml version="1.0" encoding="utf-8" ?>\n<rsp stat="fail">\n\t<err code="98" msg="Invalid auth token" />\n</rsp>', "text/xml")
            return self.reply(200, '<?xml version="1.0" encoding="utf-8" ?>\n<rsp stat="ok">\n<photoid>%s</photoid>\n</rsp>' % self.store(*upload).split("/")[-1], "text/xml")
        if path == "/services/rest/":
            if not flickr or fields.get("oauth_token") != TOKEN or "/files/" + fields.get("photo_id", "") not in files:
                return self.reply(200, {"stat": "fail", "code": 1, "message": "Photo not found"})
            source = "http://%s:%d/files/" % self.server.server_address + fields["photo_id"]
            return self.reply(200, {"sizes": {"size": [{"label": "Original", "source": source}]}, "stat": "ok"})
        if path == "/token":  # Google's token endpoint
            if fields.get("client_id") != KEY or fields.get("client_secret") != SECRET or fields.get("refresh_token") != TOKEN:
                return self.reply(401, {"error": "invalid_client", "error_description": "Unauthorized"})
            return self.reply(200, {"access_token": TOKEN, "expires_in": 3599, "token_type": "Bearer"})
        if path == "/upload/drive/v3/files":  # Google Drive, multipart/related: metadata, then the media
            if not bearer or fields.get("uploadType") != "multipart":
                return self.reply(401, {"error": {"code": 401, "message": "Request had invalid authentication credentials."}})
            link = self.store(json.loads(form[0][1])["name"], form[1][1])
            return self.reply(200, {"id": link.split("/")[-1], "webContentLink": link})
        if path.startswith("/drive/v3/files/") and path.endswith("/permissions"):
            if not bearer:
                return self.reply(401, {"error": {"code": 401, "message": "Request had invalid authentication credentials."}})
            return self.reply(200, {"kind": "drive#permission", "id": "anyoneWithLink", "type": "anyone", "role": "reader"})
        if self.command == "POST" and upload:  # a web service
            last_fields.clear()
            last_fields.update(fields)
            self.store(*upload)
            return self.reply(200, "OK", "text/plain")
        self.s3(path, auth, unchunk(body) if "aws-chunked" in self.headers.get("Content-Encoding", "") else body)

    do_POST = do_PUT = do_HEAD = do_GET

    def s3(self, path, auth, body):
        """Amazon S3, path-style: create a bucket, read its ACL (which tells that it exists), put an object."""
        bucket = path.split("/")[1]
        if "Credential=%s/" % KEY not in auth:
            return self.reply(403, S3_ERROR % ("InvalidAccessKeyId", "The AWS Access Key Id you provided does not exist in our records."), "application/xml")
        if self.command == "PUT" and path.rstrip("/") == "/" + bucket:
            if bucket in buckets:
                return self.reply(409, S3_ERROR % ("BucketAlreadyOwnedByYou", "Your previous request to create the named bucket succeeded and you already own it."), "application/xml")
            buckets.add(bucket)
            return self.reply(200, "", "application/xml")
        if bucket not in buckets:
            return self.reply(404, S3_ERROR % ("NoSuchBucket", "The specified bucket does not exist"), "application/xml")
        if self.command == "PUT":
            files[path] = body
            return self.reply(200, "", "application/xml")
        self.reply(200, "<AccessControlPolicy><Owner><ID>stub</ID></Owner><AccessControlList /></AccessControlPolicy>", "application/xml")


server = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 8766), Handler)
print("http://127.0.0.1:%d/" % server.server_address[1], flush=True)
server.serve_forever()
