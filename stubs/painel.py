# Stand-in for the SQL Server PAINEL: TDS logins on 127.0.0.1:1433; args: user, password
import socket, struct, sys, threading
U = 'utf-16le'
def text(t, n=1): return len(t).to_bytes(n, 'little') + t.encode(U)
def token(t, body): return struct.pack('<BH', t, len(body)) + body
def serve(c):
  while (h := c.recv(8, socket.MSG_WAITALL))[7:]:
    d = c.recv(int.from_bytes(h[2:4], 'big') - 8, socket.MSG_WAITALL)
    r = b'\0\0\13\0\6\1\0\21\0\1\377' + bytes(6) + b'\2'  # PRELOGIN
    if h[0] == 0x10:  # LOGIN7
      o, n, p, m = struct.unpack('<4H', d[40:48])
      name = d[o:o + 2 * n].decode(U)
      pw = bytes((x ^ 0xA5) * 257 >> 4 & 255 for x in d[p:p + 2 * m]).decode(U)
      r = token(0xAD, b'\1\x74\0\0\4' + text('PAINEL') + bytes(4)) + b'\xfd' + bytes(12)
      if [name, pw] != sys.argv[1:]:
        t = "Login failed for user '%s'." % name
        r = token(0xAA, struct.pack('<iBB', 18456, 1, 14) + text(t, 2) + bytes(6)) + b'\xfd\2' + bytes(11)
    c.sendall(struct.pack('>BBHHBB', 4, 1, len(r) + 8, 0, 1, 0) + r)
def session(c):
  try: serve(c)
  except OSError: pass
server = socket.create_server(('127.0.0.1', 1433))
while True: threading.Thread(target=session, args=(server.accept()[0],)).start()
