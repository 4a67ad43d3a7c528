"""Stand-in for SQL Server, not part of the program: speaks the part of TDS 7.4 that Mono's SqlClient
uses and hands each statement on to SQLite. Usage: sqlserver.py PORT SQLITE_FILE (a new one gets db/schema.sql)
"""
import os
import socketserver
import sqlite3
import struct
import sys
import threading

COLLATION = b'\x09\x04\xd0\x00\x00'  # Latin1_General_CI_AS
PACKET = 4096


def b_varchar(text):
    return struct.pack('<B', len(text)) + text.encode('utf-16-le')


def done(token, status, count):
    return struct.pack('<BHHQ', token, status, 0, count)


def token(kind, body):
    return struct.pack('<BH', kind, len(body)) + body


def prelogin():
    options = [(0, bytes([16, 0, 0, 0, 0, 0])), (1, b'\x02'), (2, b'\x00'), (3, b''), (4, b'\x00')]
    head, data = b'', b''
    for number, value in options:
        head += struct.pack('>BHH', number, 5 * len(options) + 1 + len(data), len(value))
        data += value
    return head + b'\xff' + data


def login():
    ack = b'\x01\x74\x00\x00\x04' + b_varchar('SQL Server') + bytes([16, 0, 0, 0])
    return (token(0xAD, ack) + token(0xE3, b'\x07\x05' + COLLATION + b'\x00')
            + token(0xE3, b'\x04' + b_varchar(str(PACKET)) * 2) + done(0xFD, 0, 0))


def read_rpc(data):
    """Returns the statement and the named values of an sp_executesql call."""
    i = struct.unpack_from('<I', data)[0] + 6  # ALL_HEADERS, 0xFFFF, ProcID, option flags
    values = []
    while i < len(data):
        name = data[i + 1:i + 1 + 2 * data[i]].decode('utf-16-le')
        i += 2 + 2 * data[i]  # name, status
        kind, size = struct.unpack_from('<BH', data, i)
        i += 3 + (5 if kind == 0xE7 else 0)
        if size == 0xFFFF:  # PLP: 8-byte total length, then chunks ending with a 0 length
            value, length, i = b'', -1, i + 8
            while length:
                length = struct.unpack_from('<I', data, i)[0]
                value, i = value + data[i + 4:i + 4 + length], i + 4 + length
        else:
            length = struct.unpack_from('<H', data, i)[0]
            value, i = data[i + 2:i + 2 + length], i + 2 + length
        values.append((name, value.decode('utf-16-le') if kind == 0xE7 else value))
    return values[0][1], {name[1:]: value for name, value in values if name}


class Handler(socketserver.StreamRequestHandler):
    def handle(self):
        while True:
            kind, data = self.receive()
            if kind == 0x12:
                self.send(prelogin())
            elif kind == 0x10:
                self.send(login())
            elif kind == 0x01:
                sql = data[struct.unpack_from('<I', data)[0]:].decode('utf-16-le')
                self.send(self.server.execute(sql, {}, 0xFD, 0))
            elif kind == 0x03:
                sql, params = read_rpc(data)
                self.send(self.server.execute(sql, params, 0xFF, 1)
                          + struct.pack('<Bi', 0x79, 0) + done(0xFE, 0, 0))
            else:
                return

    def receive(self):
        data = b''
        while True:
            head = self.rfile.read(8)
            if len(head) < 8:
                return None, None
            kind, status, length = struct.unpack('>BBH', head[:4])
            data += self.rfile.read(length - 8)
            if status & 1:
                return kind, data

    def send(self, payload):
        for number, start in enumerate(range(0, len(payload), PACKET - 8)):
            chunk = payload[start:start + PACKET - 8]
            last = start + PACKET - 8 >= len(payload)
            self.wfile.write(struct.pack('>BBHHBB', 4, last, len(chunk) + 8, 0, (number + 1) % 256, 0) + chunk)


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True

    def __init__(self, port, path):
        super().__init__(('127.0.0.1', port), Handler)
        new = not os.path.exists(path)
        self.db = sqlite3.connect(path, check_same_thread=False, isolation_level=None)
        self.lock = threading.Lock()
        if new:
            with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), '..', 'db', 'schema.sql')) as schema:
                self.db.executescript(schema.read())

    def execute(self, sql, params, token, more):
        """Runs one statement; answers its rows as NVARCHAR columns, or its row count."""
        with self.lock:
            cursor = self.db.execute(sql, params)
            rows = cursor.fetchall()
        if cursor.description is None:
            return done(token, 0x10 | more, max(cursor.rowcount, 0))
        out = struct.pack('<BH', 0x81, len(cursor.description))
        for column in cursor.description:
            out += struct.pack('<IHBH', 0, 1, 0xE7, 8000) + COLLATION + b_varchar(column[0])
        for row in rows:
            out += b'\xd1'
            for value in row:
                text = None if value is None else str(value).encode('utf-16-le')
                out += b'\xff\xff' if text is None else struct.pack('<H', len(text)) + text
        return out + done(token, 0x10 | more, len(rows))


if __name__ == '__main__':
    Server(int(sys.argv[1]), sys.argv[2]).serve_forever()
