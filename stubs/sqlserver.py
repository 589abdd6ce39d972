# Stand-in for SQL Server: loads the SQL scripts it is given into SQLite (procedures as views)
# and answers TDS on 127.0.0.1:1433: pre-login, login and parameterless procedure calls.
import re, socket, socketserver, sqlite3, struct, sys

db = sqlite3.connect(':memory:', check_same_thread=False)
for name in sys.argv[1:]:
    db.executescript(re.sub(r'(?i)CREATE\s+PROCEDURE', 'CREATE VIEW', open(name).read()))
COLLATION = bytes.fromhex('0904D00034')
DONE = b'\xfd' + bytes(12)

def text(s, size='B'):  # 1-byte count of characters, or 2-byte count of bytes
    data = s.encode('utf-16le')
    return struct.pack('<' + size, len(data) // (2 if size == 'B' else 1)) + data

def token(kind, body):
    return bytes([kind]) + struct.pack('<H', len(body)) + body

def answer(kind, data):
    if kind == 0x12:
        return bytes.fromhex('00000B00060100110001FF0A000000000002')
    if kind == 0x10:
        return (token(0xAD, bytes.fromhex('0174000004') + text('sqlserver.py') + bytes.fromhex('0A000000'))
                + token(0xE3, b'\x07\x05' + COLLATION + b'\x00') + DONE)
    call = re.search(re.escape('@RETURN_VALUE = ['.encode('utf-16le')) + rb'((?:\w\0)+)', data)
    if not call:
        return DONE
    name = call[1].decode('utf-16le')
    columns = [(c[1], c[2].lower().startswith('int')) for c in db.execute(f'PRAGMA table_info([{name}])')]
    out = b'\x81' + struct.pack('<H', len(columns))
    for column, is_int in columns:
        out += bytes(4) + b'\x09\x00' + (b'\x26\x04' if is_int else b'\xe7\x40\x1f' + COLLATION) + text(column)
    for row in db.execute(f'SELECT * FROM [{name}]'):
        out += b'\xd1'
        for value, (_, is_int) in zip(row, columns):
            if value is None:
                out += b'\x00' if is_int else b'\xff\xff'
            else:
                out += b'\x04' + struct.pack('<i', value) if is_int else text(str(value), 'H')
    return out + DONE

class Connection(socketserver.BaseRequestHandler):
    def handle(self):
        data = b''
        while header := self.request.recv(8, socket.MSG_WAITALL):
            kind, status, length = struct.unpack('>BBH', header[:4])
            data += self.request.recv(length - 8, socket.MSG_WAITALL)
            if status & 1:
                reply = answer(kind, data)
                self.request.sendall(struct.pack('>BBHHBB', 4, 1, len(reply) + 8, 0, 1, 0) + reply)
                data = b''

socketserver.ThreadingTCPServer.allow_reuse_address = True
socketserver.ThreadingTCPServer(('127.0.0.1', 1433), Connection).serve_forever()
