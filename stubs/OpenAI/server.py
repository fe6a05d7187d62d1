# Stand-in for the OpenAI chat-completions service (api.openai.com) that "Run AI Prompts on Snip" calls.
# Run: python3 stubs/OpenAI/server.py [port] -> prints its address (port 0 picks a free port); set openAIUrl to it.
# The reply is made from the request: the prompt and the size of the PNG it carried.
import base64, json, struct, sys
from http.server import BaseHTTPRequestHandler, HTTPServer


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        request = json.loads(self.rfile.read(int(self.headers.get("Content-Length", 0))))
        parts = request["messages"][0]["content"]
        prompt = next(p["text"] for p in parts if p["type"] == "text")
        png = base64.b64decode(next(p["image_url"]["url"] for p in parts if p["type"] == "image_url").split(",", 1)[1])
        width, height = struct.unpack(">II", png[16:24])
        if not self.headers.get("Authorization", "").startswith("Bearer "):
            code, body = 401, {"error": {"message": "No API key"}}
        else:
            code, body = 200, {"choices": [{"message": {"role": "assistant", "content": f"Stand-in reply to \"{prompt}\" about a {width}x{height} image."}}]}
        data = json.dumps(body).encode()
        self.send_response(code)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


server = HTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 0), Handler)
print(f"http://127.0.0.1:{server.server_port}/v1/chat/completions", flush=True)
server.serve_forever()
