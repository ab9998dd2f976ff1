"""Writes src/res/RC.ico: a plain 16x16 icon (one colour square with a border)."""
import os, struct
W = H = 16
pixels = b''
for y in range(H):
    for x in range(W):
        edge = x in (0, W - 1) or y in (0, H - 1)
        b, g, r = (64, 64, 64) if edge else (200, 120, 40)
        pixels += bytes((b, g, r, 255))
mask = b'\x00' * (4 * H)
header = struct.pack('<IiiHHIIiiII', 40, W, H * 2, 1, 32, 0, len(pixels) + len(mask), 0, 0, 0, 0)
image = header + pixels + mask
ico = struct.pack('<HHH', 0, 1, 1) + struct.pack('<BBBBHHII', W, H, 0, 0, 1, 32, len(image), 22) + image
open(os.path.join(os.path.dirname(__file__), '..', 'src', 'res', 'RC.ico'), 'wb').write(ico)
