# Stand-in for the central server that the launcher's online screen asks (UDP, port 32000):
# answers each request (byte 210, then the driver's paycode) with the list of game servers it
# was started with: byte 211, byte count, then per server its 4 address bytes and its
# port as a little-endian int.
# Usage: central_server.py [address:port ...]   (listens on 127.0.0.1:32000)
import socket, struct, sys

servers = [(a.rsplit(":", 1)[0], int(a.rsplit(":", 1)[1])) for a in sys.argv[1:]]
sock = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
sock.bind(("127.0.0.1", 32000))
print("central server on 127.0.0.1:32000 with", servers, flush=True)
while True:
    data, sender = sock.recvfrom(2048)
    if data[:1] == bytes([210]):
        answer = bytes([211, len(servers)])
        for address, port in servers:
            answer += socket.inet_aton(address) + struct.pack("<i", port)
        sock.sendto(answer, sender)
